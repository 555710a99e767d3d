/*
 * Wraps a single RECORD, which starts as a new empty instance.
 */
namespace AxisCommonModel.Payware.RequestObjects
{
    public class Detail
    {
        private Record _record = new Record();
        public Record RECORD { get { return _record; } set { _record = value; } }
    }
}
