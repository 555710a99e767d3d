/*
 * Covers ZenlaNexService's overloads that read responses from XML files, and the credential check
 * that rejects a request before any client exists. Each test instance creates its own temporary
 * folder and deletes it with everything in it in Dispose. WriteXml serializes a value into that
 * folder, and the service reads the file back. Some tests resolve the service through MEF, while
 * others construct it directly.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Xml.Serialization;
using AldaRio.Implementation;
using AldaRio.Interfaces;
using AldaRio.Model;
using OrderImporter;
using Xunit;

namespace Enterprise.Tests.AldaRio
{
    /// <summary>
    /// Only paths that make no network call: the XML-file test overloads and the credential check
    /// that runs before any client is built.
    /// </summary>
    public class ZenlaNexServiceTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format is 32 hex digits with no hyphens, so folders from parallel or
        /// repeated instances never collide.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ZenlaNexServiceTests_" + Guid.NewGuid().ToString("N"));

        public ZenlaNexServiceTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private string WriteXml<T>(T value)
        {
            // The file is named after the serialized type, with "[]" replaced by "s". For example,
            // Acknowledgments[] becomes "Acknowledgmentss.xml" and ASN[] becomes "ASNs.xml".
            var fileName = Path.Combine(_folder, typeof(T).Name.Replace("[]", "s") + ".xml");
            // The writer is disposed before the path is returned, so the file is complete and
            // closed when the service opens it.
            using (var writer = new StreamWriter(fileName))
            {
                new XmlSerializer(typeof(T)).Serialize(writer, value);
            }
            return fileName;
        }

        /// <summary>
        /// The service as the program gets it: through its MEF export.
        /// </summary>
        private static IZenlaNexService ResolveService()
        {
            using (var container = new CompositionContainer(new AssemblyCatalog(typeof(ZenlaNexService).Assembly)))
            {
                return container.GetExportedValue<IZenlaNexService>();
            }
        }

        [Fact]
        public void GetOrderAckFromFileReadsTheAcknowledgementsAndStampsThePO()
        {
            var file = WriteXml(new[]
            {
                new Acknowledgments { ackOrderHeader = new AckHeader { PONumber = "OLD1", acsAcctID = "A1" } },
                new Acknowledgments { ackOrderHeader = new AckHeader { PONumber = "OLD2", acsAcctID = "A2" } }
            });

            // In this overload the PO number comes first and the file path second.
            var response = ResolveService().GetOrderAck("PO-1001", file);

            Assert.Equal(2, response.Acknowledgements.Length);
            // Every header's PONumber is overwritten with the requested PO, while fields such as
            // acsAcctID keep their file values.
            Assert.All(response.Acknowledgements, a => Assert.Equal("PO-1001", a.ackOrderHeader.PONumber));
            Assert.Equal("A2", response.Acknowledgements[1].ackOrderHeader.acsAcctID);
            // A response read from a file reports error code 0.
            Assert.Equal(0, response.ErrorCode);
        }

        [Fact]
        public void GetOrderAsnFromFileReadsTheAsnsAndStampsThePO()
        {
            var file = WriteXml(new[]
            {
                new ASN { ASNHeader = new AsnHeader { PONumber = "OLD1", shipWhse = "OH" } }
            });

            // Constructed directly rather than through the MEF export.
            var response = new ZenlaNexService().GetOrderAsn("PO-2002", file);

            var asn = Assert.Single(response.asn);
            Assert.Equal("PO-2002", asn.ASNHeader.PONumber);
            Assert.Equal("OH", asn.ASNHeader.shipWhse);
        }

        [Fact]
        public void MissingCustomerIdIsReportedWithoutCallingTheService()
        {
            // CustomerId is left null, which must be rejected before any service call.
            IZenlaNexCredentials credentials = new ZenlaNexCredentials { Password = "secret" };

            var response = new ZenlaNexService().GetOrderAck(credentials, "PO-3003");

            // The failure fills only ErrorCode and ErrorMessage, and Acknowledgements stays null.
            Assert.Null(response.Acknowledgements);
            Assert.Equal(ErrorCodes.UserNameWasNotProvided, response.ErrorCode);
            Assert.Equal("User Name was not provided.", response.ErrorMessage);
        }
    }
}
