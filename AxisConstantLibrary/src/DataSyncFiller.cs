/*
 * Fixed user and transaction id values, both -100, used as data-sync filler.
 */
namespace AxisConstantLibrary
{
    public static class DataSyncFiller
    {
        public const int USER_ID = -100;
        public const int TRANSACTION_ID = -100;
    }
}
