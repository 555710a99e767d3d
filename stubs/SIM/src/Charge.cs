/*
 * Stand-in for the class SIM.Charge of the payment-terminal SDK (PIN pad + processing host) that
 * VALSAVEX.Common.Payware.Terminal wraps. Only the members that Terminal uses are here, written from
 * its calls. This stand-in talks to no device and no host: it keeps the settings it is given, and
 * Process() answers every transaction as not approved (declined), so nothing is ever counted as paid.
 */
using System;

namespace SIM
{
    /// <summary>
    /// One payment terminal and its host: settings, the card data of the current transaction,
    /// Process() and the result of the last transaction.
    /// </summary>
    public class Charge
    {
        #region Enums
        /// <summary>
        /// The transaction to run on Process().
        /// </summary>
        public enum Command
        {
            Sale,
            Void,
            Credit,
            DebitSale,
            DebitReturn,
            DebitVoid
        }

        /// <summary>
        /// The kind of PIN pad. The caller casts the device code stored per machine to this type.
        /// </summary>
        public enum DeviceType
        {
        }

        /// <summary>
        /// The payment engine the host runs.
        /// </summary>
        public enum PaymentSoftware
        {
            Pcc
        }

        /// <summary>
        /// How the host is reached.
        /// </summary>
        public enum CommType
        {
            IP
        }
        #endregion

        #region Result values of this stand-in
        /// <summary>
        /// Result code of a declined transaction (the caller maps 6 to TerminalResultCode.Declined).
        /// </summary>
        private const string DeclinedResultCode = "6";
        private const string DeclinedResult = "DECLINED";
        private const int NoDeviceErrorCode = 1;
        private const string NoDeviceErrorDescription = "No payment device or host is connected; the transaction was not sent.";
        #endregion

        #region Events
        public event Action CardSwipe;
        public event Action Cancel;
        public event Action Err;
        #endregion

        #region Constructors
        /// <summary>
        /// A PIN pad reached over TCP/IP.
        /// </summary>
        public Charge(string ipAddress, string port, bool ssl, string sslCertificate, string timeout, DeviceType device, int loggingLevel)
        {
            IPAddress = ipAddress;
            Port = port;
            SSL = ssl;
            SSLCertificate = sslCertificate;
            int seconds;
            Timeout = int.TryParse(timeout, out seconds) ? seconds : 0;
            Device = device;
            LoggingLevel = loggingLevel;
        }

        /// <summary>
        /// A PIN pad reached over a serial port.
        /// </summary>
        public Charge(string commPort, string baud, string parity, string databits, DeviceType device, int loggingLevel)
        {
            CommPort = commPort;
            Baud = baud;
            Parity = parity;
            Databits = databits;
            Device = device;
            LoggingLevel = loggingLevel;
        }
        #endregion

        #region Connection settings
        public string IPAddress { get; private set; }
        public string Port { get; private set; }
        public bool SSL { get; private set; }
        public string SSLCertificate { get; private set; }
        public string CommPort { get; private set; }
        public string Baud { get; private set; }
        public string Parity { get; private set; }
        public string Databits { get; private set; }
        public int Timeout { get; set; }
        public int LoggingLevel { get; set; }
        public DeviceType Device { get; set; }
        public PaymentSoftware PaymentEngine { get; set; }
        public CommType CommMethod { get; set; }
        public string ClientID { get; set; }
        public string UserID { get; set; }
        public string UserPW { get; set; }
        public string MerchantKey { get; set; }
        public string URL { get; set; }
        public string SecondaryURL { get; set; }
        public bool RetryURL { get; set; }
        public string URLAttempts { get; set; }
        public string CardPresent { get; set; }
        public string CashBackLimit { get; set; }
        public string DialAttempts { get; set; }
        public string DialRedialPause { get; set; }
        public bool PromptForSigCap { get; set; }
        #endregion

        #region Transaction input
        public Command Action { get; set; }
        public string Amount { get; set; }
        public string Card { get; set; }
        public string ExpDate { get; set; }
        public string Zip { get; set; }
        public string Track { get; set; }
        public string CustomerAddress { get; set; }
        public string CVV2 { get; set; }
        public string Ticket { get; set; }
        public string CTroutD { get; set; }
        public string RBCustomerID { get; set; }
        public string RBContractID { get; set; }
        public string SignatureData { get; set; }
        #endregion

        #region Transaction result
        private string _result = string.Empty;
        private string _resultCode = string.Empty;
        private string _responseText = string.Empty;
        private string _transDate = string.Empty;
        private string _transTime = string.Empty;

        /// <summary>
        /// False: this stand-in opens no device.
        /// </summary>
        public bool IsInitialized { get; private set; }
        public int ErrorCode { get; private set; }
        public string ErrorDescription { get; private set; }
        public string GetXMLResponse { get; private set; } = string.Empty;
        public string GetSignatureData { get { return SignatureData ?? string.Empty; } }
        public string GetCard { get { return Card ?? string.Empty; } }
        public string GetExpDate { get { return ExpDate ?? string.Empty; } }
        public string GetMember { get { return string.Empty; } }

        public string GetResult() { return _result; }
        public string GetResultCode() { return _resultCode; }
        public string GetResponseText() { return _responseText; }
        public string GetTransDate() { return _transDate; }
        public string GetTransTime() { return _transTime; }
        // No host answered, so there is no authorization, reference, token or sequence number.
        public string GetAuthCode() { return string.Empty; }
        public string GetReference() { return string.Empty; }
        public string GetTroutD() { return string.Empty; }
        public string GetLPToken() { return string.Empty; }
        public string GetCTroutD() { return CTroutD ?? string.Empty; }
        public string GetTransSeqNum() { return string.Empty; }
        public string GetIntenalSeqNum() { return string.Empty; }
        public string GetPaymentMedia() { return string.Empty; }
        public string GetAVS() { return string.Empty; }
        public string GetCVV2() { return string.Empty; }
        #endregion

        #region Methods
        /// <summary>
        /// Runs the transaction set by Action. No host is reached: the result is a decline and the
        /// call returns false.
        /// </summary>
        public bool Process()
        {
            var now = DateTime.Now;
            _transDate = now.ToString("MM/dd/yyyy");
            _transTime = now.ToString("HH:mm:ss");
            _result = DeclinedResult;
            _resultCode = DeclinedResultCode;
            _responseText = NoDeviceErrorDescription;
            SetNoDeviceError();
            return false;
        }

        /// <summary>
        /// Sends an admin XML request to the host. No host is reached: there is no XML response and
        /// the call returns false.
        /// </summary>
        public bool Process(string xmlRequest)
        {
            GetXMLResponse = string.Empty;
            return Process();
        }

        /// <summary>
        /// No PIN pad is reached, so the pad is not initialized.
        /// </summary>
        public bool InitalizePinPad()
        {
            IsInitialized = false;
            SetNoDeviceError();
            return false;
        }

        /// <summary>
        /// Asks the pad for a card swipe; with no pad this reports an error.
        /// </summary>
        public void RequestCardSwipe()
        {
            SetNoDeviceError();
            Err?.Invoke();
        }

        /// <summary>
        /// Asks the pad for manual card entry; with no pad this reports an error.
        /// </summary>
        public void RequestManualCardEntry()
        {
            SetNoDeviceError();
            Err?.Invoke();
        }

        /// <summary>
        /// No pad to sign on, so no signature is accepted.
        /// </summary>
        public bool PromptForCustomerSignature()
        {
            SetNoDeviceError();
            return false;
        }

        /// <summary>
        /// Cancels the transaction in progress; nothing was sent, so it is dropped locally.
        /// </summary>
        public bool CancelTransaction()
        {
            Cancel?.Invoke();
            return true;
        }

        /// <summary>
        /// Clears the card data and the result of the last transaction; connection settings stay.
        /// </summary>
        public void ClearProps()
        {
            Amount = null;
            Card = null;
            ExpDate = null;
            Zip = null;
            Track = null;
            CustomerAddress = null;
            CVV2 = null;
            Ticket = null;
            CTroutD = null;
            RBCustomerID = null;
            RBContractID = null;
            SignatureData = null;
            GetXMLResponse = string.Empty;
            _result = string.Empty;
            _resultCode = string.Empty;
            _responseText = string.Empty;
            _transDate = string.Empty;
            _transTime = string.Empty;
            ErrorCode = 0;
            ErrorDescription = string.Empty;
        }

        /// <summary>
        /// Closes the device.
        /// </summary>
        public void Shutdown()
        {
            IsInitialized = false;
        }

        private void SetNoDeviceError()
        {
            ErrorCode = NoDeviceErrorCode;
            ErrorDescription = NoDeviceErrorDescription;
        }
        #endregion
    }
}
