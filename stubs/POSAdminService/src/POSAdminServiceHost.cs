/*
 * Stand-in host for the POSAdmin service and its bulletin portal (contracts in 071), which are not in
 * the tree. Serves POSAdminService and AxisPortalService over BasicHttpBinding (no security) at the
 * addresses it is given, which are those of the clients' endpoints "BasicHttpBinding_IService1" and
 * "BasicHttpBinding_IAxisPortalService" in their config, answering from the data file it is given
 * (see POSAdminData).
 *     mono POSAdminService.exe http://127.0.0.1:47813/Service1.svc http://127.0.0.1:47813/AxisPortalService.svc posadmin.xml
 */
using System;
using System.ServiceModel;
using System.Threading;
using POSAdminServiceClient.AxisPortalService;
using POSAdminServiceClient.POSAdminServiceReference;

namespace POSAdmin.Host
{
    public class POSAdminServiceHost : IDisposable
    {
        private readonly ServiceHost _adminHost;
        private readonly ServiceHost _portalHost;

        public POSAdminServiceHost(Uri adminAddress, Uri portalAddress, string dataFile)
        {
            var data = POSAdminData.Load(dataFile);
            _adminHost = new ServiceHost(new POSAdminService(data));
            _adminHost.AddServiceEndpoint(typeof(IService1), new BasicHttpBinding(), adminAddress);
            _portalHost = new ServiceHost(new AxisPortalService(data));
            _portalHost.AddServiceEndpoint(typeof(IAxisPortalService), new BasicHttpBinding(), portalAddress);
        }

        public void Start()
        {
            _adminHost.Open();
            _portalHost.Open();
        }

        public void Dispose()
        {
            Close(_portalHost);
            Close(_adminHost);
        }

        private static void Close(ServiceHost host)
        {
            if (host.State == CommunicationState.Opened)
            {
                host.Close();
            }
            else
            {
                host.Abort();
            }
        }

        public static void Main(string[] args)
        {
            using (var host = new POSAdminServiceHost(new Uri(args[0]), new Uri(args[1]), args[2]))
            {
                host.Start();
                Console.WriteLine("POSAdmin at " + args[0] + ", its portal at " + args[1] + "; Ctrl+C stops.");
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
        }
    }
}
