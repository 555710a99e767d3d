using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Auth;
using Microsoft.WindowsAzure.Storage.Blob;
using System.IO;
using System.Security.AccessControl;
using System.Collections.Generic;
using System;
using System.Configuration;

namespace AxisImageUploader
{
    public class AzureStorageImageUploader
    {
        /// <summary>
        /// The maximum number of threads we can make during file upload. Increasing will improve 
        /// performance but also memory usage and CPU load. Decreasing will lower the 
        /// resource demand but make the uploading slower.
        /// </summary>
        private const int MAX_PARALLEL_UPLOADS = 5;

        /// <summary>
        /// Each name in files is both the blob name and a path relative to path; a missing file
        /// fails only its own upload.
        /// </summary>
        public async Task UploadFiles(string accountName, string accountKey, string containerName, string path, List<string> files)
        {
            // Create storage account to our azure storage; the setting BlobStorageEndpoint, where
            // given, replaces the account's cloud blob address.
            StorageCredentials creds = new StorageCredentials(accountName, accountKey);
            string blobEndpoint = ConfigurationManager.AppSettings["BlobStorageEndpoint"];
            CloudStorageAccount account = string.IsNullOrEmpty(blobEndpoint)
                ? new CloudStorageAccount(creds, useHttps: true)
                : new CloudStorageAccount(creds, new Uri(blobEndpoint), null, null, null);

            // Here we're asking for an instance/handle towards "blob" storage in azure.
            CloudBlobClient client = account.CreateCloudBlobClient();

            // We're asking for a reference to the specific container we're planning to upload to.
            CloudBlobContainer container = client.GetContainerReference(containerName);

            /* Lets distribute the file uploads over a specific number of parallel uploads 
             * as this will increase the performance and bandwidth usage.
            */
            using (var semaphore = new SemaphoreSlim(MAX_PARALLEL_UPLOADS))
            {
                // ToArray starts every lambda before WhenAll awaits, so all tasks exist at once;
                // the semaphore, not enumeration, caps the uploads at five. WhenAll rethrows the
                // first failure only after every upload finishes.
                await Task.WhenAll(files.Select(
                        async filename => {
                            // Waiting happens inside each task, so files queue here rather than
                            // blocking the caller; an empty list completes at once.
                            await semaphore.WaitAsync();
                            try
                            {
                                // Get a handle/instance to a specific blob reference in a specific container in our azure storage.
                                CloudBlockBlob blob = container.GetBlockBlobReference(filename);

                                // Lets upload the file from the local folder to the cloud.
                                await blob.UploadFromFileAsync(Path.Combine(path, filename), FileMode.Open);
                            }
                            finally
                            {
                                // Release in finally so a failed upload still frees its slot;
                                // otherwise the remaining files would wait forever.
                                semaphore.Release();
                            }
                        }).ToArray());
            }
        }
    }
}
