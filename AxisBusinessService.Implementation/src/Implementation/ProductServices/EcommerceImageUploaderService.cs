/*
 * Uploads new product images for the company store to Azure storage when the store has the API
 * enabled. UploadImages picks .jpg files in the store's ProductImages folder that were modified
 * between the last recorded job start and now. It then fetches storage credentials for the store
 * key over a WCF call into fields and uploads the list under the company ID. The new start time is
 * stored in the key-value table only after the upload returns, so a failed run leaves the previous
 * window to be scanned again.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Axis.Shared.Common.Logging;
using System.ComponentModel.Composition;
using POSAdminServiceClient.POSAdminServiceReference;
using VALSAVEX.Services.Encryption.Client;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.KeyValueServices;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Interfaces.CompanyStoreServices;
using FenveNor.Services.Core.Configuration;

namespace AxisBusinessService.Implementation.ProductServices
{
    [Export(typeof(IEcommerceImageUploaderService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class EcommerceImageUploaderService : BusinessServiceBase, IEcommerceImageUploaderService
    {
        private readonly ICompanyStoreSettings _companyStoreSettings;

        /// <summary>
        /// Filled by GetStorageCredentials and read by UploadImages right after; they hold nothing
        /// until that call.
        /// </summary>
        private string _storageAccountName;
        private string _storageAccountKey;

        [ImportingConstructor]
        public EcommerceImageUploaderService(ICompanyStoreSettings companyStoreSettings)
        {
            _companyStoreSettings = companyStoreSettings;
        }

        /// <summary>
        /// Returns once the upload has finished, so the job's no-overlap guard covers the whole run.
        /// </summary>
        public void UploadImages()
        {

            var storeModel = ServiceLocator.GetInstance<ICompanyStoreBusinessService>().GetCompanyStore();

            if (!storeModel.IsApiEnabled)
            {
                return; // no nothing
            }

            // Get the directory where we dump the images from POS.
            string uploadDirectory = Path.Combine(storeModel.BasePath, "ProductImages");

            if (!Directory.Exists(uploadDirectory))
            {
                LogManager.WriteLog(Axis.Shared.Common.Logging.LogSeverityEnum.Error, "EcommerceUpload--Image directory does not exist");
                return;
            }

            var keyvalueService = ServiceLocator.GetInstance<IKeyValueBusinessService>();
            // Start of the previous successful run. The stored text is read back with
            // Convert.ToDateTime, which uses the current culture, the same culture as the ToString
            // used when it was saved.
            var lastRunTime = Convert.ToDateTime(keyvalueService.GetKeyValueLookupList("EcommerceUploadJobStart").FirstOrDefault());

            DateTime thisJobStart = DateTime.Now; // get the runtime before we start gathering or it will miss some
            // The end of the window is taken before the scan, so a file written during this run
            // falls after it. Since the next window starts at this value, such a file is picked up
            // next time.
            var fileList = GetFileList(uploadDirectory, lastRunTime, thisJobStart);

            if (!fileList.Any())
            {
                return;
            }

            // Credentials are fetched only when there is something to upload.
            GetStorageCredentials(storeModel.StoreKey);
            var uploader = new AxisImageUploader.AzureStorageImageUploader();
            // The call blocks until the upload task finishes, and any exception it raises comes
            // out here, before the start time is saved.
            uploader.UploadFiles(_storageAccountName, _storageAccountKey, _companyStoreSettings.CompanyId.ToString(), uploadDirectory, fileList).GetAwaiter().GetResult();

            keyvalueService.SetKeyValueLookup("EcommerceUploadJobStart", thisJobStart.ToString(), "Image uploader service start time", true);
        }
        #region "Utility Methods"

        private List<string> GetFileList(string path, DateTime start, DateTime end)
        {
            var directory = new DirectoryInfo(@path);
            // Only the top folder is searched, both window ends are inclusive, and names
            // containing a dash are left out. Only file names are returned; the uploader receives
            // the folder separately.
            return directory.GetFiles("*.jpg").Where(file => file.LastWriteTime >= start && file.LastWriteTime <= end).Where(file => !file.Name.Contains("-")).Select(f => f.Name).ToList();
        }

        private void GetStorageCredentials(string storeKey)
        {
            LogManager.WriteLog(Axis.Shared.Common.Logging.LogSeverityEnum.Info, string.Format("Retrieving connection string for store key {0} from POSAdmin", storeKey));
            var service = new WCFChannel<IService1>(strEndpointConfig: AxisConstantLibrary.EndpointConfigurationName.POS_ADMIN_ALT);
            // Invoke makes the call over the POS admin channel, and the returned configuration
            // supplies both the account name and the key.
            var cloud = service.Invoke(() => service.Client.GetCloudConfiguration(storeKey));
            LogManager.WriteLog(Axis.Shared.Common.Logging.LogSeverityEnum.Info, string.Format("Using Azure image account storage named {0}", cloud.AzureImageStorageAccountName));

            _storageAccountName = cloud.AzureImageStorageAccountName;
            _storageAccountKey = cloud.AzureImageStorageAccountKey;
        }
        #endregion
    }
}
