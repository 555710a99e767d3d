/*
 * Turns connection settings stored as a single XML element into typed connection objects for FTP,
 * email, WCF, ZenlaNex and API channels. Each method parses the string with XElement.Parse and
 * reads values from attributes of the root element; the ZenlaNex method reuses the WCF parse.
 */
using AldaRio.Interfaces;
using AldaRio.Model;
using AxisCommonModel;
using System;
using System.Xml.Linq;

namespace AxisBusinessService.Implementation
{
    public class ElectronicMethodConnectionParser
    {
        /// <summary>
        /// Attribute names are case-sensitive. Malformed XML makes XElement.Parse throw, and a
        /// missing USERNAME, PASSWORD or URL attribute makes the .Value read throw a
        /// NullReferenceException.
        /// </summary>
        public static FTPConnectionInformation ParseFTPCommunicationSettings(string connectionString)
        {
            var connectionSetting = XElement.Parse(connectionString);
            return new FTPConnectionInformation()
            {
                UserName = connectionSetting.Attribute("USERNAME").Value,
                Password = connectionSetting.Attribute("PASSWORD").Value,
                URL = connectionSetting.Attribute("URL").Value
            };
        }

        /// <summary>
        /// Only the ToAddress attribute is read; any other attributes on the element are ignored.
        /// </summary>
        public static EmailInformation ParseEmailSettings(string connectionString)
        {
            var connectionSetting = XElement.Parse(connectionString);
            return new EmailInformation()
            {
                ToAddress = connectionSetting.Attribute("ToAddress").Value
            };
        }

        /// <summary>
        /// TEST is upper-cased before comparing, so TEST="true" or "True" gives Test = true, while
        /// "yes" or "1" gives false. A missing LOGIN, PASSWORD or TEST attribute throws.
        /// </summary>
        public static WCFConnectionInformation ParseWCFCommunicationSettings(String connectionString)
        {
            var connectionSetting = XElement.Parse(connectionString);
            return new WCFConnectionInformation
            {
                UserId = connectionSetting.Attribute("LOGIN").Value,
                Password = connectionSetting.Attribute("PASSWORD").Value,
                Test = (connectionSetting.Attribute("TEST").Value).ToUpper() == "TRUE"
            };
        }

        /// <summary>
        /// The ZenlaNex credentials come from the WCF settings: LOGIN becomes CustomerId and TEST
        /// selects the test endpoint. The null check never fires, because the parser above either
        /// returns an object or throws.
        /// </summary>
        public static IZenlaNexCredentials ParseAucOrderCredentials(String connectionString)
        {
            var wcfConn = ParseWCFCommunicationSettings(connectionString);
            return wcfConn == null ? null : new ZenlaNexCredentials()
            {
                CustomerId = wcfConn.UserId,
                Password = wcfConn.Password,
                TestEndPoint = wcfConn.Test
            };
        }

        /// <summary>
        /// Unlike the other parsers, missing attributes do not throw here. ClientSecret and
        /// ClientId become null, and the null-conditional chain makes IsTest or IsBypassAllowed
        /// compare null with "TRUE", which gives false.
        /// </summary>
        public static ApiConnectionInformation ParseApiCommunicationSettings(String connectionString)
        {
            var connectionSetting = XElement.Parse(connectionString);
            return new ApiConnectionInformation
            {
                ClientSecret = connectionSetting.Attribute("ClientSecret")?.Value,
                ClientId = connectionSetting.Attribute("ClientId")?.Value,
                IsTest = connectionSetting.Attribute("IsTest")?.Value.ToUpper() == "TRUE",
                IsBypassAllowed = connectionSetting.Attribute("IsBypassAllowed")?.Value.ToUpper() == "TRUE",
            };
        }
    }
}
