using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text;
using System.Threading.Tasks;
using Axis.Enterprise.DIContainer;
using Axis.MessagingScheduler;
using Axis.WebAPIClient;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.Common;
using AxisBusinessService.Interfaces.CompanyStoreServices;
using AxisBusinessService.Interfaces.KeyValueServices;
using AxisBusinessService.Model.Common;
using AxisBusinessService.Model.CustomerAdminModels;
using AxisCommonModel;
using AxisWrapper.Interface;
using Xunit;

namespace Enterprise.Tests.MessagingScheduler
{
    public class DataSyncVerificationSchedulerTests
    {
        private class CompanyStoreDouble : ICompanyStoreBusinessService
        {
            public CompanyStoreModel GetCompanyStoreDetails() => new CompanyStoreModel { StoreId = 4, CompanyName = "Acme", StoreName = "North", IsApiEnabled = true };
            public CompanyStoreModel GetCompanyStore() => new CompanyStoreModel { StoreId = 4, IsApiEnabled = true };
            public void SetCompanyStoreAppSettings() => throw new NotSupportedException();
            public TALLARIO.DataLayer.Company GetCompany() => throw new NotSupportedException();
            public string GetCompanyStoreAddress() => throw new NotSupportedException();
        }

        /// <summary>Keeps no send time, so no mail is held back by the throttle.</summary>
        private class KeyValueDouble : IKeyValueBusinessService
        {
            public readonly Dictionary<string, string> Values = new Dictionary<string, string>();
            public IList<string> GetKeyValueLookupList(string keyName) =>
                Values.ContainsKey(keyName) ? new List<string> { Values[keyName] } : new List<string>();
            public void SetKeyValueLookup(string keyName, string keyValue, string description, bool isGlobal = true) { }
        }

        private class SendMailDouble : ISendMail
        {
            public readonly List<EmailRequest> Sent = new List<EmailRequest>();
            public EmailSentModel SendEmail(EmailRequest emailRequest) { Sent.Add(emailRequest); return null; }
        }

        /// <summary>Reports every service as running; the job reads nothing else.</summary>
        private class ServiceControllerDouble : IServiceController
        {
            public string ServiceName { get; set; }
            public ServiceControllerStatus Status => ServiceControllerStatus.Running;
            public bool CanPauseAndContinue => throw new NotSupportedException();
            public bool CanShutdown => throw new NotSupportedException();
            public bool CanStop => throw new NotSupportedException();
            public ServiceController[] DependentServices => throw new NotSupportedException();
            public string DisplayName { get; set; }
            public string MachineName { get; set; }
            public SafeHandle ServiceHandle => throw new NotSupportedException();
            public ServiceController[] ServicesDependedOn => throw new NotSupportedException();
            public ServiceType ServiceType => throw new NotSupportedException();
            public void ChangeStartUpType(ServiceStartUpType serviceType) => throw new NotSupportedException();
            public void Close() => throw new NotSupportedException();
            public void Continue() => throw new NotSupportedException();
            public void ExecuteCommand(int command) => throw new NotSupportedException();
            public void Pause() => throw new NotSupportedException();
            public void Refresh() => throw new NotSupportedException();
            public void Start() => throw new NotSupportedException();
            public void Start(string[] args) => throw new NotSupportedException();
            public void Stop() => throw new NotSupportedException();
            public void WaitForStatus(ServiceControllerStatus desiredStatus) => throw new NotSupportedException();
            public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout) => throw new NotSupportedException();
        }

        private class AccessTokenDouble : IAccessToken
        {
            public string GetAccessToken() => "t0k3n";
        }

        /// <summary>Answers one request on 127.0.0.1 with the given JSON body; the task yields the request path.</summary>
        private static Task<string> ServeOnce(string responseJson, out string baseUrl)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            baseUrl = "http://127.0.0.1:" + port + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(baseUrl);
            listener.Start();

            return Task.Run(() =>
            {
                var context = listener.GetContext();
                var bytes = Encoding.UTF8.GetBytes(responseJson);
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
                listener.Stop();
                return context.Request.Url.AbsolutePath;
            });
        }

        [Fact]
        public async Task InactiveStoresOfThisStoreAreMailedAndNoneAreNot()
        {
            var keyValues = new KeyValueDouble();
            var mail = new SendMailDouble();
            keyValues.Values["CloudNotificationEmailSupport"] = "support@localhost";

            WebApiClientDiInitialize.Instance.InitializeComponent();
            DorveTroLocator.RegisterType<IServiceController, ServiceControllerDouble>();
            DorveTroLocator.RegisterInstance(typeof(IAccessToken), "AccessTokenMultiStoreWebApi", new AccessTokenDouble());
            DorveTroLocator.RegisterInstance<ICompanyStoreBusinessService>(new CompanyStoreDouble());
            DorveTroLocator.RegisterInstance<IKeyValueBusinessService>(keyValues);
            DorveTroLocator.RegisterInstance<ISendMail>(mail);
            DorveTroLocator.InitializeServiceLocator();

            string url;
            var served = ServeOnce("{\"axisContent\":[{\"storeName\":\"North\",\"storeId\":4}],\"error\":null}", out url);
            keyValues.Values["AxisWebAppUrl"] = url;
            new DataSyncVerificationScheduler().Execute(null);

            Assert.Equal("/api/ServiceControl/GetInactiveStores", await served);
            var warning = mail.Sent.Single(m => m.Body.Contains("\"Stores are Inactive\""));
            Assert.Equal("support@localhost", warning.ToAddress);

            mail.Sent.Clear();
            served = ServeOnce("{\"axisContent\":[],\"error\":null}", out url);
            keyValues.Values["AxisWebAppUrl"] = url;
            new DataSyncVerificationScheduler().Execute(null);

            await served;
            Assert.DoesNotContain(mail.Sent, m => m.Body.Contains("Stores are Inactive"));
        }
    }
}
