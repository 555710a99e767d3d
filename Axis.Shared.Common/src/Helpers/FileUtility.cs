/*
 * Probes a path by opening it read-only with shared read and reports the outcome as a
 * FileException value plus the exception message. The stream is disposed at once, since only
 * whether the open succeeds matters.
 */
using System;
using System.IO;
using AxisConstantLibrary.Enums;

namespace Axis.Shared.Common.Helpers
{
    public static class FileUtility
    {
        public static Tuple<FileException, string> CheckFileExists(string filePath)
        {
            try
            {
                using (var stream = File.Open(filePath, FileMode.Open,
                    FileAccess.Read, FileShare.Read))
                {
                    // The success path returns None with an empty message.
                    return Tuple.Create(FileException.None, "");
                }
            }
            catch (FileNotFoundException ex)
            {
                // A missing file and a missing directory both map to FileNotFoundException.
                return Tuple.Create(FileException.FileNotFoundException, ex.Message);
            }
            catch (DirectoryNotFoundException ex)
            {
                return Tuple.Create(FileException.FileNotFoundException, ex.Message);
            }
            catch(IOException ex)
            {
                //logon failure on the share (0x8007052E)
                if (ex.HResult == -2147023570)
                {
                    // Only this one HResult maps to UnAuthorizedException, and any other
                    // IOException gives General.
                    return Tuple.Create(FileException.UnAuthorizedException, ex.Message);
                }

                return Tuple.Create(FileException.General, ex.Message);
            }
            catch(UnauthorizedAccessException ex)
            {
                //access denied
                return Tuple.Create(FileException.UnAuthorizedException, ex.Message);
            }
            catch (Exception ex)
            {
                return Tuple.Create(FileException.General, ex.Message);
            }
        }
    }
}
