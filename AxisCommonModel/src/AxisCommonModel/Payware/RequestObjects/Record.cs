/*
 * Pairs one customer with one contract; both stay null unless assigned.
 */
namespace AxisCommonModel.Payware.RequestObjects
{
    public class Record
    {
        public Customer CUSTOMER { get; set; }
        public Contract CONTRACT { get; set; }
    }
}
