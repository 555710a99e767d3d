/*
 * Holds one lane's number and name, plus flags for whether it is opened and reservable.
 */
namespace AxisBusinessService.Model.Range
{
    public class LaneInformationModel
    {
        public int LaneNumber { get; set; }
        public string LaneName { get; set; }
        public bool LaneOpened { get; set; }
        public bool LaneReservable { get; set; }
    }
}
