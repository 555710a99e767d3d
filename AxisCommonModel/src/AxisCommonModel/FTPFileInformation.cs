/*
 * Wraps a single file name as a plain data object.
 */
namespace AxisCommonModel
{
    public class FTPFileInformation
    {
        public string FileName { get; set; }
    }
}
