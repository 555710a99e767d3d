/*
 * Uploads six generated images and one file that does not exist through the uploader to a local
 * blob storage server backed by a temp directory. The test checks that the absent file raises
 * FileNotFoundException while every present image lands byte for byte under the "12" folder.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Threading.Tasks;
using AxisImageUploader;
using BlobStorage;
using Xunit;

namespace Enterprise.Tests.ImageUploader
{
    public class AzureStorageImageUploaderTests
    {
        [Fact]
        public async Task FilesLandInTheContainerAndAMissingFileFailsOnlyItsOwnUpload()
        {
            var source = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            var storage = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            // The fixed seed gives repeatable content, and the sizes run from 1000 to 6000 bytes,
            // so the files all differ.
            var random = new Random(7);
            var images = new[] { "1001.jpg", "1002.jpg", "1003.jpg", "1004.jpg", "1005.jpg", "1006.jpg" };
            for (var i = 0; i < images.Length; i++)
            {
                var bytes = new byte[1000 * (i + 1)];
                random.NextBytes(bytes);
                File.WriteAllBytes(Path.Combine(source, images[i]), bytes);
            }
            var files = new List<string>(images);
            // The absent file sits in the middle of the list, so the uploads after it must still
            // happen for the checks below to pass.
            files.Insert(3, "missing.jpg");

            try
            {
                using (new BlobStorageServer(ConfigurationManager.AppSettings["BlobStorageEndpoint"], storage))
                {
                    var key = Convert.ToBase64String(new byte[64]);
                    await Assert.ThrowsAsync<FileNotFoundException>(
                        () => new AzureStorageImageUploader().UploadFiles("store12", key, "12", source, files));
                }

                foreach (var image in images)
                {
                    Assert.Equal(File.ReadAllBytes(Path.Combine(source, image)), File.ReadAllBytes(Path.Combine(storage, "12", image)));
                }
                // Exactly six files are stored, and none for the absent entry.
                Assert.Equal(images.Length, Directory.GetFiles(Path.Combine(storage, "12")).Length);
            }
            finally
            {
                // The finally block removes both temp directories whether or not the asserts pass.
                Directory.Delete(source, true);
                Directory.Delete(storage, true);
            }
        }
    }
}
