/*
 * Store-level message base that adds CompanyStoreID and writes it ahead of the base fields in
 * ToString.
 */
namespace DradaRex.Common.AxisMessages.Contract
{
    public abstract class AxisStoreMessage : AxisMessage
    {
        public int CompanyStoreID { get; set; }

        public override string ToString()
        {
            // Gives text such as "CompanyStoreID:5; CompanyID:3; UserName:...".
            return string.Format("CompanyStoreID:{0}; {1}", CompanyStoreID, base.ToString());
        }
    }
}
