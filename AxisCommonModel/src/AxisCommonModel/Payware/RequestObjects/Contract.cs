/*
 * Contract data for one customer record: merchant customer and contract IDs, card type, and a
 * primary account with expiry. It also holds an optional alternate account and free-text notes.
 */
namespace AxisCommonModel.Payware.RequestObjects
{
    public class Contract
    {
        public string Merchant_Customer_ID { get; set; }

        public string Merchant_Contract_ID { get; set; }
        
        public string Card_Type { get; set; }
        
        public string Pri_Account_Number { get; set; }
        
        /// <summary>
        /// Month and year are separate strings, so no date check or padding happens here.
        /// </summary>
        public string Pri_Exp_Month { get; set; }
        
        public string Pri_Exp_Year { get; set; }
        
        public string fAlt_Payment { get; set; }
        
        public string Alt_Account_Number { get; set; }
        
        public string Alt_Exp_Month { get; set; }
        
        public string Alt_Exp_Year { get; set; }
        
        public string Custom_Notes { get; set; }
    }
}
