/*
 * Carries the filter for a note lookup as two public fields.
 */
namespace AxisBusinessService.Model.CustomerNote
{
    public class CustomerNoteRequestModel
    {
        public int CustomerID;
        public bool IsOnlyCurrent;
    }
}
