/*
 * Reports data sync health. Several flags, an optional general message and a map of inactive
 * stores feed both the computed IsDataSyncWorking check and the numbered explanation built by
 * ToString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Axis.SignalR.Messages
{
    public class DataSyncVerificationMessage : IMessage
    {
        public bool IsInternetAvailable { get; set; }

        public bool IsDataSyncWorking
        {
            get
            {
                // True only if every flag is true, OtherGeneralMessage is null or empty, and
                // InActiveStores is null or has no entries.
                return
                    String.IsNullOrEmpty(OtherGeneralMessage) &&
                    this.IsInternetAvailable &&
                    IsFromCloundServiceRunning &&
                    IsToCloundServiceRunning &&
                    (this.InActiveStores == null || this.InActiveStores.Any() == false);
            }
        }

        public bool IsToCloundServiceRunning { get; set; }
        public bool IsFromCloundServiceRunning { get; set; }

        /// <summary>
        /// Keys are printed as store names in ToString. A null value means the store has no last
        /// active time.
        /// </summary>
        public Dictionary<string, DateTime?> InActiveStores
        {
            get;
            set;
        }

        public string OtherGeneralMessage { get; set; }

        public override string ToString()
        {
            var numberingFormat = "{0}. {1}";
            var sb = new StringBuilder();
            // The header line is written even when every check passes.
            sb.AppendLine("DataSync is not working because of the following reasons");

            // Numbering starts at 1 and advances once per reason. For example, a stopped to-cloud
            // service plus one inactive store gives items 1 and 2.
            var index = 1;
            if (this.IsInternetAvailable == false)
            {
                sb.AppendLine(String.Format(numberingFormat, index++, "Internet is not available"));
                // Without internet no other reason is listed, so the output is the header plus
                // item 1.
                return sb.ToString();
            }

            if (this.IsToCloundServiceRunning == false)
            {
                sb.AppendLine(String.Format(numberingFormat, index++, "DataSync to cloud service is not running in your server"));
            }

            if (this.IsFromCloundServiceRunning == false)
            {
                sb.AppendLine(String.Format(numberingFormat, index++, "DataSync from cloud service is not running in your server"));
            }
            if (String.IsNullOrEmpty(OtherGeneralMessage) == false)
            {
                sb.AppendLine(String.Format(numberingFormat, index++, OtherGeneralMessage));
            }

            if (this.InActiveStores != null && this.InActiveStores.Any())
            {
                foreach (var store in InActiveStores)
                {
                    // A null time prints "Never". Otherwise the time is passed through ToLocalTime
                    // and shown in the short "g" date-time format.
                    var lastActiveTime = store.Value?.ToLocalTime().ToString("g") ?? "Never";
                    var message = $"DataSync is not working for Store \"{store.Key}\". Last Active time: {lastActiveTime}";
                    sb.AppendLine(String.Format(numberingFormat, index++, message));
                }
            }
            return sb.ToString();
        }
    }
}
