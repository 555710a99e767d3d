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
                    // The success path returns FileDoesNotExist with an empty message.
                    return Tuple.Create(FileException.FileDoesNotExist, "");
                }
            }
            catch (FileNotFoundException ex)
            {
                // A missing file and a missing directory both map to NoFileFound.
                return Tuple.Create(FileException.NoFileFound, ex.Message);
            }
            catch (DirectoryNotFoundException ex)
            {
                return Tuple.Create(FileException.NoFileFound, ex.Message);
            }
            catch(IOException ex)
            {
                //file is in use
                if (ex.HResult == -2147023570)
                {
                    // Only this one HResult maps to IOException, and any other IOException gives
                    // ExceptionOccured.
                    return Tuple.Create(FileException.IOException, ex.Message);
                }

                return Tuple.Create(FileException.ExceptionOccured, ex.Message);
            }
            catch(UnauthorizedAccessException ex)
            {
                //access denied
                return Tuple.Create(FileException.IOException, ex.Message);
            }
            catch (Exception ex)
            {
                return Tuple.Create(FileException.ExceptionOccured, ex.Message);
            }
        }
    }
}
