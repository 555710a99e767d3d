/*
 * Lists, downloads, deletes, uploads and renames files on a vendor's FTP site. Every public method
 * builds its request through CreateRequest, which joins the connection's URL with the file name
 * and attaches the credentials, and then calls GetResponse, which carries out the command. Nothing
 * here catches exceptions, so a failed connection, login or command reaches the caller as the
 * WebException that FtpWebRequest throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Net;
using System.Text;
using Axis.Shared.Interfaces;
using AxisCommonModel;
using AxisFTPService.Interfaces;

namespace AxisBusinessService.Implementation.VendorServices
{
    /// <summary>
    /// File exchange with a vendor's FTP site over FtpWebRequest, logged in with the connection's
    /// user name and password.
    /// </summary>
    [Export(typeof(IFTPService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class FTPService : IFTPService
    {
        /// <summary>
        /// Only the names are read; each FTPFileInformation comes back with just FileName set.
        /// </summary>
        public IList<FTPFileInformation> GetFileInformationList(IFtpConnectionInformation connection)
        {
            var files = new List<FTPFileInformation>();
            // An empty file name makes the listing address the connection's URL itself.
            var request = CreateRequest(connection, string.Empty, WebRequestMethods.Ftp.ListDirectory);
            using (var response = (FtpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Some servers list names with the folder in front of them.
                    var fileName = line.Substring(line.LastIndexOf('/') + 1).Trim();
                    // A line with no slash is kept whole, because LastIndexOf gives -1 and the cut
                    // starts at 0; a line ending in a slash, such as "archive/", or a blank line
                    // gives an empty name and is skipped.
                    if (fileName.Length > 0)
                    {
                        files.Add(new FTPFileInformation { FileName = fileName });
                    }
                }
            }
            return files;
        }

        public string DownloadFile(IFtpConnectionInformation connection, string fileName)
        {
            var request = CreateRequest(connection, fileName, WebRequestMethods.Ftp.DownloadFile);
            using (var response = (FtpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                // The whole file comes back as one string, decoded by StreamReader as UTF-8 unless
                // a byte order mark names another encoding.
                return reader.ReadToEnd();
            }
        }

        public void DeleteFile(IFtpConnectionInformation connection, string fileName)
        {
            var request = CreateRequest(connection, fileName, WebRequestMethods.Ftp.DeleteFile);
            // The response is only disposed; the delete happens inside GetResponse, which throws
            // if the server refuses it.
            using (request.GetResponse())
            {
            }
        }

        public void UploadASCIIFile(IFtpConnectionInformation connection, string content, string fileName)
        {
            var request = CreateRequest(connection, fileName, WebRequestMethods.Ftp.UploadFile);
            // Turning UseBinary off sends the file in ASCII transfer mode, so the server may
            // convert line endings.
            request.UseBinary = false;
            // Encoding.ASCII turns each character above 127 into '?'; null content uploads an
            // empty file.
            var bytes = Encoding.ASCII.GetBytes(content ?? string.Empty);
            request.ContentLength = bytes.Length;
            using (var stream = request.GetRequestStream())
            {
                stream.Write(bytes, 0, bytes.Length);
            }
            // Reading the response after the request stream is closed ends the upload and raises
            // any error the server reports.
            using (request.GetResponse())
            {
            }
        }

        public void RenameFile(IFtpConnectionInformation connection, string fileName, string newFileName)
        {
            var request = CreateRequest(connection, fileName, WebRequestMethods.Ftp.Rename);
            // The new name is sent exactly as given, without the connection's URL in front of it.
            request.RenameTo = newFileName;
            using (request.GetResponse())
            {
            }
        }

        /// <summary>
        /// The request for a file of the connection's folder; an empty file name addresses the
        /// connection's URL itself.
        /// </summary>
        private static FtpWebRequest CreateRequest(IFtpConnectionInformation connection, string fileName, string method)
        {
            var address = string.IsNullOrEmpty(fileName)
                ? connection.URL
                : connection.URL.TrimEnd('/') + "/" + fileName;
            // new Uri throws UriFormatException when the joined address is not a valid absolute
            // URI.
            var request = (FtpWebRequest)WebRequest.Create(new Uri(address));
            request.Method = method;
            request.Credentials = new NetworkCredential(connection.UserName, connection.Password);
            return request;
        }
    }
}
