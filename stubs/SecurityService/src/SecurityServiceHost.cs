/*
 * Stand-in host for the encryption and security WCF services (contracts in 037), which are not in
 * the tree. Serves EncryptionService and SecurityService over BasicHttpBinding (no security) at the
 * addresses it is given, which are those of the clients' endpoints "EncryptionService" and
 * "SecurityService" in their config.
 *     mono SecurityService.exe http://127.0.0.1:18080/EncryptionService http://127.0.0.1:18080/SecurityService
 * The key file, made on the first start, lies beside the program.
 */
using System;
using System.IO;
using System.ServiceModel;
using System.Threading;
using VALSAVEX.Services.Security.Contracts;

namespace VALSAVEX.Services.Security.Host
{
    public class SecurityServiceHost : IDisposable
    {
        private readonly ServiceHost _encryptionHost;
        private readonly ServiceHost _securityHost;

        public SecurityServiceHost(Uri encryptionAddress, Uri securityAddress, string keyFile)
        {
            var encryption = new EncryptionService(keyFile);
            _encryptionHost = new ServiceHost(encryption);
            _encryptionHost.AddServiceEndpoint(typeof(IEncryptionService), new BasicHttpBinding(), encryptionAddress);
            _securityHost = new ServiceHost(new SecurityService(encryption));
            _securityHost.AddServiceEndpoint(typeof(ISecurityService), new BasicHttpBinding(), securityAddress);
        }

        public void Start()
        {
            _encryptionHost.Open();
            _securityHost.Open();
        }

        public void Dispose()
        {
            Close(_securityHost);
            Close(_encryptionHost);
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
            var keyFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "encryption.key");
            using (var host = new SecurityServiceHost(new Uri(args[0]), new Uri(args[1]), keyFile))
            {
                host.Start();
                Console.WriteLine("Encryption service at " + args[0] + ", security service at " + args[1] + "; Ctrl+C stops.");
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
        }
    }
}
