/*
 * Writes the CommunicationSettings text of a vendor's electronic (ordering) method: one XML
 * element whose attributes hold the connection values, in the form the business service's
 * ElectronicMethodConnectionParser reads back (FTP: USERNAME, PASSWORD, URL; e-mail: ToAddress;
 * WCF: LOGIN, PASSWORD, TEST; API: ClientId, ClientSecret, IsTest, IsBypassAllowed).
 */
using System.Xml.Linq;
using Axis.Shared.Interfaces;

namespace Axis.Shared.Common.Helpers
{
    /// <summary>
    /// Each builder makes one element with no XML declaration, and a null string value becomes an
    /// empty attribute rather than a missing one, so the reader always finds every attribute.
    /// </summary>
    public static class ElectronicMethodConnectionSettingsHelper
    {
        /// <summary>
        /// The root name shared by all four forms; changing it changes what every stored settings
        /// text starts with.
        /// </summary>
        private const string SettingsElementName = "CommunicationSettings";

        /// <summary>
        /// A null connectionInformation throws NullReferenceException when UserName is read.
        /// </summary>
        public static string BuildFTPCommunicationSettingsString(IFtpConnectionInformation connectionInformation)
        {
            // XAttribute escapes characters such as &, < and quotes in values, so a password
            // holding them still gives well-formed XML.
            return new XElement(SettingsElementName,
                new XAttribute("USERNAME", connectionInformation.UserName ?? string.Empty),
                new XAttribute("PASSWORD", connectionInformation.Password ?? string.Empty),
                new XAttribute("URL", connectionInformation.URL ?? string.Empty)).ToString();
        }

        /// <summary>
        /// Only ToAddress is written; Subject is not part of the settings text.
        /// </summary>
        public static string BuildEmailSettingStrings(IEmailInformation emailInformation)
        {
            return new XElement(SettingsElementName,
                new XAttribute("ToAddress", emailInformation.ToAddress ?? string.Empty)).ToString();
        }

        public static string BuildWCFCommunicationSettingsString(IWcfConnectionInformation connectionInformation)
        {
            // Bool values are written as the words True and False. For example, UserId abc,
            // Password null and Test true give <CommunicationSettings LOGIN="abc" PASSWORD=""
            // TEST="True" />.
            return new XElement(SettingsElementName,
                new XAttribute("LOGIN", connectionInformation.UserId ?? string.Empty),
                new XAttribute("PASSWORD", connectionInformation.Password ?? string.Empty),
                new XAttribute("TEST", connectionInformation.Test ? "True" : "False")).ToString();
        }

        public static string BuildApiCommunicationSettingsString(IApiConnectionInformation connectionInformation)
        {
            return new XElement(SettingsElementName,
                new XAttribute("ClientId", connectionInformation.ClientId ?? string.Empty),
                new XAttribute("ClientSecret", connectionInformation.ClientSecret ?? string.Empty),
                new XAttribute("IsTest", connectionInformation.IsTest ? "True" : "False"),
                new XAttribute("IsBypassAllowed", connectionInformation.IsBypassAllowed ? "True" : "False")).ToString();
        }
    }
}
