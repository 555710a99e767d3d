/*
 * How many records of each kind go into one sync message; larger values mean fewer, bigger
 * messages.
 */
namespace Axis.Shared.Common.Constants
{
    public class DataSyncConstants
    {
        #region Store Record Grabs
        public const int CommonProductRecordsPerMessage = 20;
        public const int StoreSpecificProductRecordsPerMessage = 20;
        public const int ProductRecordsPerMessage = 5;

        public const int MembershipMemberRecordsPerMessage = 10;
        public const int ProductAttributeDescriptorRecordsPerMessage = 25;
        #endregion
    }
}
