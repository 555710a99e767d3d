using System.Collections.Generic;
using Axis.Shared.Interfaces;
using AxisCommonModel;

namespace AxisFTPService.Interfaces
{
    /// <summary>
    /// File exchange with a vendor's FTP site. The connection's URL names the site's folder (or,
    /// with an empty file name, the file itself); file names are relative to it.
    /// </summary>
    public interface IFTPService
    {
        /// <summary>
        /// The names of the files in the connection's folder.
        /// </summary>
        IList<FTPFileInformation> GetFileInformationList(IFtpConnectionInformation connection);

        /// <summary>
        /// The content of the file as text.
        /// </summary>
        string DownloadFile(IFtpConnectionInformation connection, string fileName);

        /// <summary>
        /// Deletes the file from the site.
        /// </summary>
        void DeleteFile(IFtpConnectionInformation connection, string fileName);

        /// <summary>
        /// Writes the text to the file, transferred in ASCII mode.
        /// </summary>
        void UploadASCIIFile(IFtpConnectionInformation connection, string content, string fileName);

        /// <summary>
        /// Renames a file of the connection's folder.
        /// </summary>
        void RenameFile(IFtpConnectionInformation connection, string fileName, string newFileName);
    }
}
