using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.ServiceModel.Configuration;
using System.Xml.Linq;
using AxisBusinessService.Interfaces.Common;
using AxisBusinessService.Interfaces.ProductServices;
using BlobStorage;
using Enterprise.Tests.DataLayer;
using POSAdmin.Host;
using POSAdminServiceClient.POSAdminServiceReference;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.BusinessServices
{
    /// <summary>
    /// Axis.Scheduler.Jobs's Ecommerce Image Uploader and Update Bulletin jobs through
    /// AxisBusinessService.Implementation's services, reaching POSAdmin and its bulletin portal through
    /// POSAdminServiceClient's clients at App.config's client endpoints, where the POSAdmin stand-in answers from a
    /// data file that knows the installed store (MS-01). The jobs build their WCF clients from config, so each runs in
    /// a domain of its own (<see cref="OwnDomain"/>), on a store database of that domain.
    /// </summary>
    public class POSAdminJobTests : IDisposable
    {
        private static readonly DateTime FirstBulletin = new DateTime(2024, 3, 1, 8, 0, 0);
        private readonly string _dataFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        private readonly string _storage = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        private readonly POSAdminServiceHost _posAdmin;

        public POSAdminJobTests()
        {
            new XDocument(new XElement("posAdmin",
                new XElement("store", new XAttribute("key", "MS-01"), new XAttribute("imageStorageAccount", "mainstreet"),
                    new XAttribute("imageStorageKey", Convert.ToBase64String(new byte[64]))),
                Enumerable.Range(0, 3).Select(day => new XElement("bulletin", new XAttribute("id", day + 1),
                    new XAttribute("title", "Bulletin " + (day + 1)), new XAttribute("description", "Range news"),
                    new XAttribute("startDate", FirstBulletin), new XAttribute("endDate", FirstBulletin.AddYears(10)),
                    new XAttribute("lastUpdated", FirstBulletin.AddDays(day)))))).Save(_dataFile);
            _posAdmin = new POSAdminServiceHost(EndpointAddress("BasicHttpBinding_IService1"), EndpointAddress("BasicHttpBinding_IAxisPortalService"), _dataFile);
            _posAdmin.Start();
        }

        public void Dispose()
        {
            _posAdmin.Dispose();
            File.Delete(_dataFile);
            Directory.Delete(_storage, true);
        }

        private static Uri EndpointAddress(string name)
        {
            var client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            return client.Endpoints.Cast<ChannelEndpointElement>().Single(e => e.Name == name).Address;
        }

        [Fact]
        public void ImageUploadSendsTheStoresNewImagesWithTheAccountPOSAdminGives()
        {
            string companyId;
            using (new BlobStorageServer(ConfigurationManager.AppSettings["BlobStorageEndpoint"], _storage))
            {
                companyId = OwnDomain.Run(() =>
                {
                    // The job's channel factory takes its endpoint by name, and Mono's WCF then finds the contract the
                    // endpoint names by loading every type of the domain's assemblies, keeping the contracts it meets.
                    // Looked up before the store database loads the WPF libraries, whose types don't load under Mono,
                    // the contract is found.
                    new Service1Client().Abort();
                    var store = new StoreDatabase();
                    var basePath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
                    var images = Directory.CreateDirectory(Path.Combine(basePath, "ProductImages")).FullName;
                    // A name with a dash is an extra view of a product, which the job leaves alone.
                    foreach (var image in new[] { "1001.jpg", "1002.jpg", "1002-2.jpg" })
                        File.WriteAllText(Path.Combine(images, image), "image " + image);
                    using (var db = new TALLARIOEntities())
                    {
                        var companyStore = db.CompanyStores.Single(cs => cs.IsInstalledStore);
                        companyStore.IsApiEnabled = true;
                        companyStore.BasePath = basePath;
                        db.SaveChanges();
                    }

                    store.Locator.GetInstance<IEcommerceImageUploaderService>().UploadImages();

                    Directory.Delete(basePath, true);
                    return store.Company.CompanyID.ToString();
                });
            }

            var container = Path.Combine(_storage, companyId);
            Assert.Equal(new[] { "1001.jpg", "1002.jpg" }, Directory.GetFiles(container).Select(Path.GetFileName).OrderBy(f => f));
            Assert.Equal("image 1002.jpg", File.ReadAllText(Path.Combine(container, "1002.jpg")));
        }

        [Fact]
        public void BulletinUpdateAddsThePortalsBulletinsNewerThanTheLastSavedOnce()
        {
            var bulletins = OwnDomain.Run(() =>
            {
                // The portal's contract is looked up before the WPF libraries load, as the image upload's is.
                new POSAdminServiceClient.AxisPortalService.AxisPortalServiceClient().Abort();
                var store = new StoreDatabase();
                using (var db = new TALLARIOEntities())
                {
                    db.Bulletins.Add(new Bulletin { PortalBulletinID = 1, Title = "Bulletin 1, as saved", StartDate = FirstBulletin, EndDate = FirstBulletin.AddYears(10), LastUpdated = FirstBulletin });
                    db.SaveChanges();
                }

                var portal = store.Locator.GetInstance<IPortalBusinessService>();
                portal.CheckForBulletinUpdates();
                portal.CheckForBulletinUpdates();

                using (var db = new TALLARIOEntities())
                    return db.Bulletins.OrderBy(b => b.PortalBulletinID).ToList().Select(b => b.PortalBulletinID + " " + b.Title + " " + b.LastUpdated.Day).ToArray();
            });

            Assert.Equal(new[] { "1 Bulletin 1, as saved 1", "2 Bulletin 2 2", "3 Bulletin 3 3" }, bulletins);
        }
    }
}
