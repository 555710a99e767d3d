/*
 * Result of a retry step, with separate success flags for local and Azure handling of failed
 * messages.
 */
namespace UIModels.DataSync
{
    public class RetryMessageResponseUIModel
    {
        /// <summary>
        /// Both flags start true, so each stays true unless something sets it false.
        /// </summary>
        public RetryMessageResponseUIModel()
        {
            IsLocalFailedMessageSuccess = true;
            IsAzureFailedMessageSuccess = true;
        }
        public bool IsLocalFailedMessageSuccess { get; set; }

        public bool IsAzureFailedMessageSuccess { get; set; }
    }
}
