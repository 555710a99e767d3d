/*
 * The data file of the Axis Web API stand-in (the real service's central database is not in the tree):
 * the company's stores with the time each last synchronized and the stock each holds, and the store
 * messages that failed. A JSON file, read once at the start (see webapi.json beside the project):
 *     { "tokenLifetimeSeconds": 3600, "inactiveAfterMinutes": 60,
 *       "stores": [ { "companyId": 1, "storeId": 1, "storeKey": "MS-01", "storeName": "...", "endpointName": "...",
 *                     "lastSync": "2024-01-01T08:00:00",
 *                     "inventory": [ { "upc": "...", "qoH": 4, "qtyOnOrdered": 2, "qtyCommitted": 1, "retailPrice": 9.99,
 *                                      "minLevel": 2, "maxLevel": 6, "autoOrder": "True" } ] } ],
 *       "failedMessages": [ { "id": "...", "storeKey": "MS-01", "messageType": "...", "timeOfFailure": "...",
 *                             "body": "...", "archived": false } ] }
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Axis.WebApi.Server
{
    public class WebApiData
    {
        public class Store
        {
            public int CompanyId { get; set; }
            public int StoreId { get; set; }
            public string StoreKey { get; set; }
            public string StoreName { get; set; }
            public string EndpointName { get; set; }
            public DateTime LastSync { get; set; }
            public List<StockLevel> Inventory { get; set; } = new List<StockLevel>();
        }

        public class StockLevel
        {
            public string Upc { get; set; }
            public int QoH { get; set; }
            public int QtyOnOrdered { get; set; }
            public int QtyCommitted { get; set; }
            public decimal RetailPrice { get; set; }
            public int MinLevel { get; set; }
            public int MaxLevel { get; set; }
            public string AutoOrder { get; set; }
        }

        public class FailedMessage
        {
            public string Id { get; set; }
            public string StoreKey { get; set; }
            public string MessageType { get; set; }
            public DateTime TimeOfFailure { get; set; }
            public string Body { get; set; }
            public bool Archived { get; set; }
        }

        /// <summary>How long a token it hands out is good for.</summary>
        public int TokenLifetimeSeconds { get; set; } = 3600;

        /// <summary>A store whose last sync is older than this many minutes is inactive.</summary>
        public int InactiveAfterMinutes { get; set; } = 60;

        public List<Store> Stores { get; set; } = new List<Store>();
        public List<FailedMessage> FailedMessages { get; set; } = new List<FailedMessage>();

        public static WebApiData Load(string file)
        {
            return JsonConvert.DeserializeObject<WebApiData>(File.ReadAllText(file));
        }
    }
}
