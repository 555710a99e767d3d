/*
 * Result of an archive step, with separate success flags for local archiving and for archiving to
 * Azure.
 */
namespace UIModels.DataSync
{
    public class ArchiveMessageResponseUIModel
    {
        /// <summary>
        /// Both flags start true, so each stays true unless something sets it false.
        /// </summary>
        public ArchiveMessageResponseUIModel()
        {
            IsLocalArchiveMessageSuccess = true;
            IsAzureArchiveMessageSuccess = true;
        }
        public bool IsLocalArchiveMessageSuccess { get; set; }

        public bool IsAzureArchiveMessageSuccess { get; set; }
    }
}
