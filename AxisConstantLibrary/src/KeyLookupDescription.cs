/*
 * Readable descriptions for key lookup entries. Each member name here also appears in
 * KeyLookupName, which holds the matching key, so renaming one side without the other breaks the
 * pairing.
 */
namespace AxisConstantLibrary
{
    public static class KeyLookupDescription
    {
        public const string ZenlaNexAcknowledgementLastDate = "ZenlaNex Acknowledgement Last Retrieved Date";
        public const string CentralDataProductUpdateDateTime = "Centralize Data Product Update Date Time";
        public const string CentralDataCustomerUpdateDateTime = "Centralize Data Customer Update Date Time";
        public const string CentralDataStoreUpdateDateTime = "Centralize Data Store Update Date Time";
        public const string CentralDataCompanyUpdateDateTime = "Centralize Data Company Update Date Time";
    }
}
