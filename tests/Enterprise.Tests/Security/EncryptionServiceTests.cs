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
    /// VALSAVEX.Services.Encryption.Client's client and TALLARIO.DataLayer's connection string against the encryption
    /// service stand-in, served at the address of App.config's client endpoints with a key made for each test. The
    /// client calls run in an application domain of their own (<see cref="OwnDomain"/>).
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
            OwnDomain.Run(() =>
            {
                var client = new EncryptionClient();
                var encrypted = client.Encrypt("4111111111111111", null);

                Assert.NotEqual("4111111111111111", encrypted);
                Assert.Equal("4111111111111111", client.Decrypt(encrypted));
            });
        }

        [Fact]
        public void CheckAndEncryptTakesBase64AsEncryptedAndCheckAndDecryptPlainTextAsPlain()
        {
            OwnDomain.Run(() =>
            {
                var client = new EncryptionClient();
                var encrypted = client.CheckAndEncrypt("merchant key");

                Assert.Equal(encrypted, client.CheckAndEncrypt(encrypted));
                Assert.Equal("merchant key", client.CheckAndDecrypt(encrypted));
                Assert.Equal("merchant key", client.CheckAndDecrypt("merchant key"));
            });
        }

        [Fact]
        public void CheckAndEncryptEncryptsPlainTextShapedLikeBase64()
        {
            OwnDomain.Run(() =>
            {
                var client = new EncryptionClient();
                var encrypted = client.CheckAndEncrypt("abcd1234");

                Assert.NotEqual("abcd1234", encrypted);
                Assert.Equal("abcd1234", client.CheckAndDecrypt(encrypted));
            });
        }

        [Fact]
        public void DataLayerDecryptsTheConnectionStringTheServiceEncrypted()
        {
            const string plain = "data source=127.0.0.1;initial catalog=TALLARIO;integrated security=True";
            var encrypted = OwnDomain.Run(() => new EncryptionClient().Encrypt(plain, null));

            // The data layer reads its connection string from the config file of its application
            // domain, so it runs in a domain whose config file holds the encrypted entry in its place.
            OwnDomain.Run(() => Assert.Equal(plain, TALLARIOEntities.GetConnectionString()), config =>
            {
                var connectionStrings = config.Root.Element("connectionStrings");
                connectionStrings.Elements("add").Where(e => (string)e.Attribute("name") == "TALLARIOEntities").Remove();
                connectionStrings.Add(new XElement("add",
                    new XAttribute("name", "TALLARIOEntities"), new XAttribute("connectionString", encrypted)));
            });
        }
    }
}
