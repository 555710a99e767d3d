using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Axis.MessagingScheduler;
using Enterprise.Tests.BusinessServices;
using Enterprise.Tests.DataLayer;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.MessagingScheduler
{
    /// <summary>
    /// Axis.MessagingScheduler's data-sync check as the scheduler joins it: AxisBusinessService.Implementation's store,
    /// key-value and mail services on the store database (ServiceLocator), Axis.MessagingScheduler's own registrations
    /// for the Windows services and the Web API's access token (DorveTroLocator). Its Web API is a listener on
    /// 127.0.0.1 at the store's AxisWebAppUrl; its mail goes to the store's SMTP server, a listener on 127.0.0.1. Under
    /// Mono the job can't get past its first check, of the two cloud Windows services: Mono's ServiceController throws
    /// NotImplementedException as soon as a service name is set (ServiceControllerWrapper), so the Web API and mail
    /// steps of a store with the Web API or multistore on are followed by reading; what runs here is the job on a store
    /// with neither.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class DataSyncVerificationSchedulerTests : IDisposable
    {
        private readonly SmtpListener _smtp = new SmtpListener();
        private readonly HttpListener _webApi = new HttpListener();
        private readonly List<string> _requests = new List<string>();

        public DataSyncVerificationSchedulerTests(StoreDatabase store)
        {
            store.UseLocator();
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var webApiUrl = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            _webApi.Prefixes.Add(webApiUrl);
            _webApi.Start();
            Task.Run(() => ServeWebApi());

            using (var db = new TALLARIOEntities())
            {
                var companyStore = db.CompanyStores.Single(cs => cs.CompanyStoreID == store.InstalledStore.CompanyStoreID);
                companyStore.IsApiEnabled = false;
                companyStore.IsMultistoreEnabled = false;
                companyStore.SMTPOut = "127.0.0.1";
                companyStore.SMTPPort = _smtp.Port;
                companyStore.ReturnEmailAddr = "store@example.com";
                db.KeyValueLookups.RemoveRange(db.KeyValueLookups.Where(kv => kv.KeyName.StartsWith("CloudNotification") || kv.KeyName == "AxisWebAppUrl"));
                // Every notification is mailed: no throttle.
                foreach (var setting in new Dictionary<string, string>
                         {
                             { "AxisWebAppUrl", webApiUrl }, { "CloudNotificationEmailSupport", "support@example.com" }, { "CloudNotificationEmailThrottleTime", "0" }
                         })
                {
                    db.KeyValueLookups.Add(new KeyValueLookup { KeyName = setting.Key, Value = setting.Value, IsGlobal = true }.InStore(store));
                }
                db.SaveChanges();
            }
            MessagingSchedulerDiInitialize.Instance.InitializeComponent();
        }

        public void Dispose()
        {
            _webApi.Close();
            _smtp.Dispose();
        }

        /// <summary>
        /// The Web API stand-in: records each request and answers it with no stores.
        /// </summary>
        private void ServeWebApi()
        {
            while (_webApi.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _webApi.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                lock (_requests) _requests.Add(context.Request.Url.AbsolutePath);
                var bytes = Encoding.UTF8.GetBytes("{\"axisContent\":[],\"error\":null}");
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        [Fact]
        public void AStoreWithoutWebApiOrMultistoreIsNotChecked()
        {
            new DataSyncVerificationScheduler().Execute(null);

            lock (_requests) Assert.Empty(_requests);
            Assert.Empty(_smtp.Messages);
        }
    }
}
