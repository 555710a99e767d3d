/*
 * Stand-in host for the POSAdmin service and its bulletin portal (contracts in POSAdminServiceClient), which are not in
 * the tree. Serves POSAdminService and AxisPortalService over BasicHttpBinding (no security) at the
 * addresses it is given, which are those of the clients' endpoints "BasicHttpBinding_IService1" and
 * "BasicHttpBinding_IAxisPortalService" in their config, answering from the data file it is given
 * (see POSAdminData).
 *     mono POSAdminService.exe http://127.0.0.1:47813/Service1.svc http://127.0.0.1:47813/AxisPortalService.svc posadmin.xml
 */
using System;
using POSAdminServiceClient.AxisPortalService;
using POSAdminServiceClient.POSAdminServiceReference;
using StandIns.Wcf;

namespace POSAdmin.Host
{
    public class POSAdminServiceHost : BasicHttpHosts
    {
        public POSAdminServiceHost(Uri adminAddress, Uri portalAddress, string dataFile)
        {
            var data = POSAdminData.Load(dataFile);
            Serve(new POSAdminService(data), typeof(IService1), adminAddress);
            Serve(new AxisPortalService(data), typeof(IAxisPortalService), portalAddress);
        }

        public static void Main(string[] args)
        {
            using (var host = new POSAdminServiceHost(new Uri(args[0]), new Uri(args[1]), args[2]))
            {
                host.RunUntilCancelled("POSAdmin at " + args[0] + ", its portal at " + args[1]);
            }
        }
    }
}
