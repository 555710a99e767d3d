using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Configuration;
using System.IO;
using System.Linq;
using Axis.WebApi.Server;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Implementation;
using AxisBusinessService.Implementation.DataSync.FailedMessages;
using AxisBusinessService.Interfaces.DataSync.FailedMessages;
using AxisExceptionTypes;
using Enterprise.Tests.DataLayer;
using Newtonsoft.Json;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.BusinessServices
{
    /// <summary>
    /// AxisBusinessService.Implementation's calls to the Axis Web API with the multistore token
    /// (MultistoreWebapiAuthentication), through Axis.WebAPIClient's client, against the Web API stand-in at the
    /// store's AxisWebAppUrl row. The inventory lookup by UPC (MultiStoreInformationService) asks the Web API only when
    /// Axis.WPF.Common's settings say the store is multistore, which they read from WPF's Application (none under
    /// Mono), so that step is followed by reading; the failed-messages service takes the same token and client.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class MultistoreWebApiTests
    {
        /// <summary>The password MultistoreWebapiAuthentication signs in with.</summary>
        internal const string Password = "<password>";

        private readonly StoreDatabase _store;

        public MultistoreWebApiTests(StoreDatabase store)
        {
            _store = store;
            store.UseLocator();
        }

        /// <summary>
        /// The Web API stand-in, taking AxisStoreApp with the password, at the store's AxisWebAppUrl;
        /// AxisBusinessService.Implementation's registrations give Axis.WebAPIClient's client its HTTP client, as the
        /// program's start does.
        /// </summary>
        internal static AxisWebApiServer StartWebApi(StoreDatabase store, string password, int tokenLifetimeSeconds, params object[] failedMessages)
        {
            var url = ConfigurationManager.AppSettings["AxisWebAppUrl"];
            using (var db = new TALLARIOEntities())
            {
                db.KeyValueLookups.RemoveRange(db.KeyValueLookups.Where(kv => kv.KeyName == "AxisWebAppUrl"));
                db.KeyValueLookups.Add(new KeyValueLookup { KeyName = "AxisWebAppUrl", Value = url, IsGlobal = true }.InStore(store));
                db.SaveChanges();
            }
            AxisBusinessServiceDiInitialize.Instance.InitializeComponent();

            var dataFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
            File.WriteAllText(dataFile, JsonConvert.SerializeObject(new { tokenLifetimeSeconds, failedMessages }));
            try
            {
                return new AxisWebApiServer(url, dataFile, "AxisStoreApp", password);
            }
            finally
            {
                File.Delete(dataFile);
            }
        }

        /// <summary>
        /// MultistoreWebapiAuthentication as AxisBusinessService.Implementation's catalog exports it, in a container of
        /// its own: the store database's container shares one, whose token an earlier test may hold.
        /// </summary>
        internal static IAccessToken NewMultistoreToken()
        {
            return new CompositionContainer(new AssemblyCatalog(typeof(RetryFailedMessages).Assembly))
                .GetExportedValue<IAccessToken>("AccessTokenMultiStoreWebApi");
        }

        private static object FailedMessage(string id)
        {
            return new { id, storeKey = "MS-01", messageType = "CustomerMessage", timeOfFailure = DateTime.Now, body = "{}", archived = false };
        }

        [Fact]
        public void AFailedMessageIsRetriedOrArchivedOnce()
        {
            using (StartWebApi(_store, Password, 3600, FailedMessage("m1"), FailedMessage("m2")))
            {
                var messages = _store.Locator.GetInstance<IRetryFailedMessages>();

                Assert.True(messages.RetryAzureFailedMessages(new List<string> { "m1" }));
                Assert.False(messages.RetryAzureFailedMessages(new List<string> { "m1" }));
                Assert.True(messages.ArchiveAzureFailedMessages(new List<string> { "m2" }));
                Assert.False(messages.ArchiveAzureFailedMessages(new List<string> { "m2" }));
                Assert.True(messages.RetryAzureFailedMessages(new List<string> { "m2" }));
            }
        }

        [Fact]
        public void AWrongPasswordIsRefusedAsTheTokenServiceReportsIt()
        {
            using (StartWebApi(_store, "another password", 3600))
            {
                var refused = Assert.Throws<BusinessServiceException>(() => NewMultistoreToken().GetAccessToken());
                Assert.Equal("Failed to get access to multistore web api.", refused.Message);
            }
        }
    }
}
