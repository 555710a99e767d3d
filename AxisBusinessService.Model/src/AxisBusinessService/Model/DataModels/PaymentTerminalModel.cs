/*
 * Holds the connection, serial port, credential and device settings for one payment terminal, with
 * a static property that supplies a preset configuration. Network fields (address, ports, SSL,
 * URLs) and serial fields (COM port, baud, parity, data bits) sit side by side. Nothing in this
 * class checks that they agree with TerminalType.
 */
using AxisBusinessService.Model.Enums;

namespace AxisBusinessService.Model.DataModels
{
    /// <summary>
    /// The payment terminal model.
    /// </summary>
    public class PaymentTerminalModel
    {
        public int PaymentTerminalID { get; set; }

        public string ProviderName { get; set; }

        public string IPAddress { get; set; }

        public int Port { get; set; }

        public bool SSL { get; set; }

        public string SSLCertificate { get; set; }

        public int Timeout { get; set; }

        public string CommPort { get; set; }

        public int Baud { get; set; }

        public string Parity { get; set; }

        public int Databits { get; set; }

        public int LoggingLevel { get; set; }

        public string TransactionURL { get; set; }

        public string AlternateURL { get; set; }

        public string RecurringSetupURL { get; set; }

        public string AlternateRecurringURL { get; set; }

        public string ClientID { get; set; }

        public string UserID { get; set; }

        public string UserPassword { get; set; }

        public string MerchantKey { get; set; }

        public string AcceptableAVSCodes { get; set; }

        public PaymentTerminalType TerminalType { get; set; }

        /// <summary>
        /// Nullable, so an unset secondary port can be told apart from port 0; the default terminal
        /// leaves it null.
        /// </summary>
        public int? SecondaryPort { get; set; }

        public int TerminalID { get; set; }

        public int TerminalModelID { get; set; }

        public string MacLabel { get; set; }

        /// <summary>
        /// Left null by DefaultPaymentTerminal.
        /// </summary>
        public byte[] MacKey { get; set; }

        public int PhysicalMachineMappingID { get; set; }

        public bool IsEmv { get; set; }

        public bool IsCreditHoldEnabled { get; set; }

        /// <summary>
        /// Builds a new instance on every read, so a caller can change the returned object without
        /// affecting later callers. Credentials, IP address, provider name and certificate start as
        /// empty strings rather than null. Members it does not list, such as TerminalType,
        /// TerminalID, MacKey, SecondaryPort and IsEmv, keep their type defaults: the enum's zero
        /// value, 0, null and false.
        /// </summary>
        public static PaymentTerminalModel DefaultPaymentTerminal
        {
            get
            {
                return new PaymentTerminalModel
                {
                    ProviderName = "",
                    IPAddress = "",
                    Port = 9001,
                    SSL = false,
                    SSLCertificate = "",
                    Timeout = 45,
                    CommPort = "COM9",
                    Baud = 115200,
                    Parity = "None",
                    Databits = 8,
                    LoggingLevel = 0,
                    TransactionURL = "https://api.vfipayna.com/IPCHAPI/RH.ASPX",
                    AlternateURL = "https://api.vfipayna2.com/IPCHAPI/RH.ASPX",
                    RecurringSetupURL = "https://api.vfipayna.com/IPCAdminAPI/RH.IPC",
                    AlternateRecurringURL = "https://api.vfipayna2.com/IPCADMIN/RH.IPC",
                    ClientID = "",
                    UserID = "",
                    UserPassword = "",
                    MerchantKey = "",
                    AcceptableAVSCodes = ""
                };
            }
        }
    }
}
