// Stand-in plumbing shared by the two WCF stand-in servers in stubs/ (the encryption and security services, and
// POSAdmin with its portal; POSAdminService links this file): each of a program's services over BasicHttpBinding (no
// security) at the address it is given, opened in order and closed in reverse; as a program, served until Ctrl+C.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;

namespace StandIns.Wcf
{
    public abstract class BasicHttpHosts : IDisposable
    {
        private readonly List<ServiceHost> _hosts = new List<ServiceHost>();

        /// <summary>
        /// Serves the one instance <paramref name="service"/> as <paramref name="contract"/> at <paramref name="address"/>.
        /// </summary>
        protected void Serve(object service, Type contract, Uri address)
        {
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(contract, new BasicHttpBinding(), address);
            _hosts.Add(host);
        }

        public void Start()
        {
            foreach (var host in _hosts)
                host.Open();
        }

        public void Dispose()
        {
            for (var i = _hosts.Count - 1; i >= 0; i--)
                Close(_hosts[i]);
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

        /// <summary>
        /// Starts the services, says where (<paramref name="served"/>), and serves until Ctrl+C.
        /// </summary>
        protected void RunUntilCancelled(string served)
        {
            Start();
            Console.WriteLine(served + "; Ctrl+C stops.");
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
        }
    }
}
