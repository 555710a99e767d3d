/*
 * Returns a named subfolder under the active store's base path, creating it on first use, and
 * holds the subfolder names in use.
 */
using TALLARIO.DataLayer;
using Axis.Shared.Common.Logging;
using System;
using System.IO;
using System.Linq;

namespace Axis.WPF.Common.Helpers
{
    public static class BasePathUtils
    {
        public static string GetOrCreateBasePathSubFolder(TALLARIOEntities context, int companyId, int storeId, string folderName)
        {
            string folderPath = null;

            // Only an active row matching both company and store supplies the base path; with no
            // match basePath is null.
            string basePath = context.CompanyStores
                                    .Where(n => n.CompanyID == companyId && n.CompanyStoreID == storeId && n.Active)
                                    .Select(n => n.BasePath)
                                    .FirstOrDefault();

            try
            {
                // A null basePath makes Path.Combine throw, and any failure here, including
                // directory creation, is logged and leaves the result null, so callers must check
                // for null.
                string subFolderPath = Path.Combine(basePath, folderName);

                if (!Directory.Exists(subFolderPath))
                {
                    // CreateDirectory also creates any missing parent folders.
                    Directory.CreateDirectory(subFolderPath);
                }

                folderPath = subFolderPath;
            }
            catch (Exception ex)
            {
                LogManager.WriteException(ex, "Exception Occurred:");
            }

            return folderPath;
        }

        public static class BasePathSubFolders
        {
            public static readonly string ArchivedBoundBooks = "ArchivedBoundBooks";
            public static readonly string EmailTemplate = "EmailTemplate";
            public static readonly string 
                E4473Attachments = "E4473Attachments";

            public static readonly string Form33104  = "3310-4";

            public static readonly string Form331012 = "3310-12";
        }
    }
}
