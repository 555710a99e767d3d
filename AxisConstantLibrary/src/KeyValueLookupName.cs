/*
 * Names of key-value lookup entries for 4473 and range or rental records.
 * E4473StorageDateDescription holds the readable text that goes with the E4473StorageDate key.
 */
namespace AxisConstantLibrary
{
    public static class KeyValueLookupName
    {
        public const string E4473Social = "E4473Social";
        public const string LastRangeFirearmUseIdCLX = "LastRangeFirearmUseIdCLX";
        public const string LastRangeVoidTimeCLX = "LastRangeVoidTimeCLX";
        public const string RentalReturnTransactionIdCLX = "RentalReturnTransactionIdCLX";
        public const string E4473StorageDate = "E4473StorageDate";
        public const string E4473StorageDateDescription = "4473 Storage Active Date";
    }
}
