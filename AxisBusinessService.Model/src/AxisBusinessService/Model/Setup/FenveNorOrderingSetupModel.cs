/*
 * Pairs a record id with communication settings held as a single string.
 */
namespace AxisBusinessService.Model.Setup
{
    public class FenveNorOrderingSetupModel
    {
        public long Id { get; set; }
        public string CommunicationSettings { get; set; }
    }
}
