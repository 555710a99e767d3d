/*
 * The data file of the POSAdmin stand-in (the real service's store database is not in the tree): the
 * stores it knows, by store key, with their cloud, central-database and auto-order settings, and the
 * portal's bulletins. An XML file, read once at the start:
 *     <posAdmin>
 *       <store key="MS-01" companyId="1" storeId="1" imageStorageAccount="..." imageStorageKey="(base64)"
 *              centralDb="true" centralDbCustomerBaseline="false" centralDbProductBaseline="false" autoOrderStatus="5" />
 *       <bulletin id="1" title="..." description="..." url="..." urlText="..." iconFileName="..." iconImage="(base64)"
 *                 startDate="2024-01-01T00:00:00" endDate="2024-12-31T00:00:00" lastUpdated="2024-01-01T08:00:00" />
 *     </posAdmin>
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using POSAdminServiceClient.AxisPortalService;

namespace POSAdmin.Host
{
    public class POSAdminData
    {
        public class Store
        {
            public string Key { get; set; }
            public int CompanyId { get; set; }
            public int StoreId { get; set; }
            public string ImageStorageAccount { get; set; }
            public string ImageStorageKey { get; set; }
            public bool CentralDb { get; set; }
            public bool CentralDbCustomerBaseline { get; set; }
            public bool CentralDbProductBaseline { get; set; }
            public int AutoOrderStatus { get; set; }
        }

        public IList<Store> Stores { get; private set; }
        public IList<PortalBulletin> Bulletins { get; private set; }

        public static POSAdminData Load(string file)
        {
            var root = XDocument.Load(file).Root;
            return new POSAdminData
            {
                Stores = root.Elements("store").Select(s => new Store
                {
                    Key = (string)s.Attribute("key"),
                    CompanyId = (int?)s.Attribute("companyId") ?? 0,
                    StoreId = (int?)s.Attribute("storeId") ?? 0,
                    ImageStorageAccount = (string)s.Attribute("imageStorageAccount"),
                    ImageStorageKey = (string)s.Attribute("imageStorageKey"),
                    CentralDb = (bool?)s.Attribute("centralDb") ?? false,
                    CentralDbCustomerBaseline = (bool?)s.Attribute("centralDbCustomerBaseline") ?? false,
                    CentralDbProductBaseline = (bool?)s.Attribute("centralDbProductBaseline") ?? false,
                    AutoOrderStatus = (int?)s.Attribute("autoOrderStatus") ?? UnknownAutoOrderStatus
                }).ToList(),
                Bulletins = root.Elements("bulletin").Select(b => new PortalBulletin
                {
                    PortalBulletinID = (int)b.Attribute("id"),
                    Title = (string)b.Attribute("title"),
                    Description = (string)b.Attribute("description"),
                    URL = (string)b.Attribute("url"),
                    URLText = (string)b.Attribute("urlText"),
                    IconFileName = (string)b.Attribute("iconFileName"),
                    IconImage = b.Attribute("iconImage") == null ? null : Convert.FromBase64String((string)b.Attribute("iconImage")),
                    StartDate = Date(b, "startDate"),
                    EndDate = Date(b, "endDate"),
                    LastUpdated = Date(b, "lastUpdated")
                }).ToList()
            };
        }

        /// <summary>
        /// The auto-order status of a store with none given, and of a store this service doesn't know:
        /// auto-ordering off (1, AxisConstantLibrary's AUTO_ORDER_OFF).
        /// </summary>
        public const int UnknownAutoOrderStatus = 1;

        /// <summary>The store with the key, or null.</summary>
        public Store FindStore(string storeKey)
        {
            return Stores.FirstOrDefault(s => string.Equals(s.Key, storeKey, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>A date as written, without a time zone (as the portal's dates are kept).</summary>
        private static DateTime Date(XElement element, string name)
        {
            return XmlConvert.ToDateTime((string)element.Attribute(name), XmlDateTimeSerializationMode.Unspecified);
        }
    }
}
