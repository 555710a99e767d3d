/*
 * Key names for lookup entries. The acknowledgement last-date key and the four CentralData keys
 * share member names with KeyLookupDescription, which supplies their readable text; the 3310-12
 * required-states key and the merchant customer id prefix key have no description there.
 */
namespace AxisConstantLibrary
{
    public static class KeyLookupName
    {
        public const string FORM_3310_12_REQUIRED_STATES = "331012RequiredStates";
        public const string MERCHANT_CUSTOMERID_PREFIX = "Merchant_CustomerID_Prefix";
        public const string ZenlaNexAcknowledgementLastDate = "ZenlaNexAcknowledgementLastDate";
        public const string CentralDataProductUpdateDateTime = "CentralDataProductUpdateDateTime";
        public const string CentralDataCustomerUpdateDateTime = "CentralDataCustomerUpdateDateTime";
        public const string CentralDataStoreUpdateDateTime = "CentralDataStoreUpdateDateTime";
        public const string CentralDataCompanyUpdateDateTime = "CentralDataCompanyUpdateDateTime";
    }
}
