/*
 * Download states stored as a byte: None is 0, then InProgress, Successful and Failed are 1 to 3.
 */
namespace AxisCommonModel.Enums
{
    public enum SoftwareDownloadStatus : byte
    {
        None = 0,
        InProgress,
        Successful,
        Failed
    }
}
