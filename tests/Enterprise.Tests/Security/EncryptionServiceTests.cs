using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.ServiceModel.Configuration;
using System.Xml.Linq;
using TALLARIO.DataLayer;
using VALSAVEX.Services.Encryption.Client;
using VALSAVEX.Services.Security.Host;
using Xunit;

namespace Enterprise.Tests.Security
{
    /// <summary>
    /// 042's client and 006's connection string against the encryption service stand-in, served at the
    /// address of App.config's client endpoints with a key made for each test.
    /// </summary>
    public class EncryptionServiceTests : IDisposable
    {
        private readonly string _keyFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".key");
        private readonly SecurityServiceHost _host;

        public EncryptionServiceTests()
        {
            _host = new SecurityServiceHost(EndpointAddress("EncryptionService"), EndpointAddress("SecurityService"), _keyFile);
            _host.Start();
        }

        public void Dispose()
        {
            _host.Dispose();
            File.Delete(_keyFile);
        }

        private static Uri EndpointAddress(string name)
        {
            var client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            return client.Endpoints.Cast<ChannelEndpointElement>().Single(e => e.Name == name).Address;
        }

        [Fact]
        public void EncryptedTextDecryptsWithTheDefaultProvider()
        {
            InClientDomain(null, client =>
            {
                var encrypted = client.Encrypt("4111111111111111");

                Assert.NotEqual("4111111111111111", encrypted);
                Assert.Equal("4111111111111111", client.Decrypt(encrypted));
            });
        }

        [Fact]
        public void CheckAndEncryptTakesBase64AsEncryptedAndCheckAndDecryptPlainTextAsPlain()
        {
            InClientDomain(null, client =>
            {
                var encrypted = client.CheckAndEncrypt("merchant key");

                Assert.Equal(encrypted, client.CheckAndEncrypt(encrypted));
                Assert.Equal("merchant key", client.CheckAndDecrypt(encrypted));
                Assert.Equal("merchant key", client.CheckAndDecrypt("merchant key"));
            });
        }

        [Fact]
        public void DataLayerDecryptsTheConnectionStringTheServiceEncrypted()
        {
            const string plain = "data source=127.0.0.1;initial catalog=TALLARIO;integrated security=True";
            var encrypted = "";
            InClientDomain(null, client => encrypted = client.Encrypt(plain));

            // The data layer reads its connection string from the config file of its application
            // domain, so it runs in a domain whose config file holds the encrypted entry in its place.
            InClientDomain(encrypted, client => Assert.Equal(plain, client.GetConnectionString()));
        }

        /// <summary>
        /// Runs the client calls in an application domain of their own, with the tests' config file:
        /// Mono's WCF finds a contract named in config by loading every type of every assembly of the
        /// domain, and the test domain also holds the WPF libraries other tests load.
        /// </summary>
        private static void InClientDomain(string connectionString, Action<ClientCalls> calls)
        {
            var config = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            if (connectionString != null)
            {
                var connectionStrings = config.Root.Element("connectionStrings");
                connectionStrings.Elements("add").Where(e => (string)e.Attribute("name") == "TALLARIOEntities").Remove();
                connectionStrings.Add(new XElement("add",
                    new XAttribute("name", "TALLARIOEntities"), new XAttribute("connectionString", connectionString)));
            }
            var configFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".config");
            config.Save(configFile);
            var domain = AppDomain.CreateDomain("EncryptionClient", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = configFile
            });
            try
            {
                calls((ClientCalls)domain.CreateInstanceAndUnwrap(typeof(ClientCalls).Assembly.FullName, typeof(ClientCalls).FullName));
            }
            finally
            {
                AppDomain.Unload(domain);
                File.Delete(configFile);
            }
        }

        /// <summary>042's client and 006's connection string, called inside the domain it is created in.</summary>
        public class ClientCalls : MarshalByRefObject
        {
            public string Encrypt(string plain) => new EncryptionClient().Encrypt(plain, null);

            public string Decrypt(string encrypted) => new EncryptionClient().Decrypt(encrypted);

            public string CheckAndEncrypt(string text) => new EncryptionClient().CheckAndEncrypt(text);

            public string CheckAndDecrypt(string text) => new EncryptionClient().CheckAndDecrypt(text);

            public string GetConnectionString() => TALLARIOEntities.GetConnectionString();
        }
    }
}
