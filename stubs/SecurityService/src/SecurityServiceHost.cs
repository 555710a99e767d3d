/*
 * Stand-in host for the encryption and security WCF services (contracts in VALSAVEX.Services.Security.Contracts), which
 * are not in the tree. Serves EncryptionService and SecurityService over BasicHttpBinding (no security) at the
 * addresses it is given, which are those of the clients' endpoints "EncryptionService" and "SecurityService" in their
 * config.
 *     mono SecurityService.exe http://127.0.0.1:18080/EncryptionService http://127.0.0.1:18080/SecurityService
 * The key file, made on the first start, lies beside the program.
 */
using System;
using System.IO;
using StandIns.Wcf;
using VALSAVEX.Services.Security.Contracts;

namespace VALSAVEX.Services.Security.Host
{
    public class SecurityServiceHost : BasicHttpHosts
    {
        public SecurityServiceHost(Uri encryptionAddress, Uri securityAddress, string keyFile)
        {
            var encryption = new EncryptionService(keyFile);
            Serve(encryption, typeof(IEncryptionService), encryptionAddress);
            Serve(new SecurityService(encryption), typeof(ISecurityService), securityAddress);
        }

        public static void Main(string[] args)
        {
            var keyFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "encryption.key");
            using (var host = new SecurityServiceHost(new Uri(args[0]), new Uri(args[1]), keyFile))
            {
                host.RunUntilCancelled("Encryption service at " + args[0] + ", security service at " + args[1]);
            }
        }
    }
}
