using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Linq;
using System.Net;
using Axis.Shared.Common.Enums.Payware;
using Axis.Shared.Common.Helpers;
using Axis.Shared.Common.Logging;
using Axis.Shared.Interfaces;
using Axis.Shared.Interfaces.Enums;
using AxisBusinessService.Interfaces.PaymentTerminalServices;
using VALSAVEX.Common.Payware.ResponseObjects;
using VALSAVEX.Services.Encryption.Client;
using Microsoft.Practices.ServiceLocation;
using SIM;

namespace VALSAVEX.Common.Payware
{
	/// <summary>
	/// Shared creation policy makes MEF hand out one instance; the constructor enforces this with a
	/// static flag.
	/// </summary>
	[PartCreationPolicy(CreationPolicy.Shared)]
	[Export(typeof(IPaywareTerminal))]
	public class Terminal : IPaywareTerminal
	{
		#region Events
		public event EventHandler<EventArgs> CardSwipe;
		public void OnCardSwipe(EventArgs e)
		{
			// Marks the current transaction as swiped, so IsManual returns false until ClearLocal
			// resets it.
			_swipeDataReceived = true;
			CardSwipe?.Invoke(this, e);
		}

		public event EventHandler<EventArgs> TransactionCancel;
		public void OnTransactionCancel(EventArgs e)
		{
			TransactionCancel?.Invoke(this, e);
		}

		public event EventHandler<EventArgs> TransactionError;
		public void OnTransactionError(EventArgs e)
		{
			TransactionError?.Invoke(this, e);
		}
		#endregion
		#region Properties
		/// <summary>
		/// 
		/// </summary>
		private IEnumerable<SuccessTerminalResultCode> SuccessTerminalResultCodes
		{
			get
			{
				// Each value of the enum is a result code that counts as approved; adding a member
				// changes IsApproved.
				return Enum.GetValues(typeof(SuccessTerminalResultCode)).Cast<SuccessTerminalResultCode>();
			}
		}

		/// <summary>
		/// The AcceptableAVSCodes is a list of accepted AVS responses from the authorization host.
		/// </summary>
		public IList<string> AcceptableAVSCodes { get; set; }

		/// <summary>
		/// 
		/// </summary>
		public string Result
		{
			get
			{
				// A locally set value wins only when non-empty; an empty override falls through to
				// the live value from Charge. The same rule holds for the properties below.
				return (string.IsNullOrEmpty(_result) ? _charge.GetResult() : _result);
			}
			set
			{
				_result = value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public string ResultCode
		{
			get
			{
				return (string.IsNullOrEmpty(_resultCode) ? _charge.GetResultCode() : _resultCode);
			}
			set
			{
				_resultCode = value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public string AuthCode
		{
			get
			{
				return (string.IsNullOrEmpty(_authCode) ? _charge.GetAuthCode() : _authCode);
			}
			set
			{
				_authCode = value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual string Reference
		{
			get
			{
				return (string.IsNullOrEmpty(_reference) ? (_charge.GetReference() ?? string.Empty) : _reference);
			}
			set
			{
				_reference = value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual string ResponseText
		{
			get
			{
				return (string.IsNullOrEmpty(_responseText) ? _charge.GetResponseText() : _responseText);
			}
			set
			{
				_responseText = value;
			}
		}

		/// <summary>
		/// This is a base64 string representing an XML in which a byte[] contains embedded signature data, a timestamp, and a hash.
		/// </summary>
		public virtual string Signature
		{
			get
			{
				return (string.IsNullOrEmpty(_signature) ? _charge.GetSignatureData : _signature);
			}
			set
			{
				_signature = value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual string TroutD
		{
			get
			{
				return (string.IsNullOrEmpty(_troutD) ? _charge.GetTroutD() : _troutD);
			}
			set
			{
				_troutD = value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual string LpToken
		{
			get
			{
				return (string.IsNullOrEmpty(_lpToken) ? _charge.GetLPToken() : _lpToken);
			}
			set
			{
				_lpToken = value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual string CtroutD
		{
			get
			{
				return (string.IsNullOrEmpty(_ctroutD) ? _charge.GetCTroutD() : _ctroutD);
			}
			set
			{
				_ctroutD = value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual string TransSeqNum
		{
			get
			{
				return (string.IsNullOrEmpty(_transSeqNum) ? _charge.GetTransSeqNum() : _transSeqNum);
			}
			set
			{
				_transSeqNum = value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual string TransInternalSeqNum
		{
			get
			{
				return (string.IsNullOrEmpty(_internalSeqNum) ? _charge.GetIntenalSeqNum() : _internalSeqNum);
			}
			set
			{
				_internalSeqNum = value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual string CardType
		{
			get { return _charge.GetPaymentMedia(); }
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual decimal TransactionAmount
		{
			get
			{
				decimal amount;
				// An Amount that does not parse yields zero rather than throwing.
				return (decimal.TryParse(_charge.Amount, out amount) ? amount : decimal.Zero);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual DateTime? TransDateTime
		{
			get
			{
				DateTime date;
				// When the terminal date and time do not parse, the current local time is returned
				// instead of null.
				return (DateTime.TryParse(_charge.GetTransDate() + " " + _charge.GetTransTime(), out date) ? date : DateTime.Now);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual string AVS
		{
			get
			{
				return _charge.GetAVS();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public string GetCVV2
		{
			get
			{
				return _charge.GetCVV2();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual string CardNumber
		{
			get { return _charge.GetCard; }
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual string ExpDate
		{
			get { return _charge.GetExpDate; }
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual string Member
		{
			get { return _charge.GetMember; }
		}

		/// <summary>
		/// Indicates the error code returned in the event of an error
		/// </summary>
		public virtual int ErrorCode
		{
			get { return _charge.ErrorCode; }
		}

		/// <summary>
		/// Indicates the error description returned in the event of an error
		/// </summary>
		public virtual string ErrorDescription
		{
			get { return _charge.ErrorDescription; }
		}

		/// <summary>
		/// Indicates that the payment terminal is initialized
		/// </summary>
		public virtual bool TerminalInitialized
		{
			// The only member here that tolerates a null _charge.
			get { return _charge != null && _charge.IsInitialized; }
		}

		/// <summary>
		/// Indicates whether action type is a void
		/// </summary>
		public virtual bool IsVoidPaymentType
		{
			get { return _charge.Action == Charge.Command.DebitReturn || _charge.Action == Charge.Command.Void; }
		}

		/// <summary>
		/// 
		/// </summary>
		public string URL { get; set; }
		/// <summary>
		/// 
		/// </summary>
		public string AlternateURL { get; set; }
		/// <summary>
		/// 
		/// </summary>
		public string RecurringSetupURL { get; set; }
		/// <summary>
		/// 
		/// </summary>
		public string AlternateRecurringURL { get; set; }
		#endregion
		#region Declarations and Constructor
		private bool _swipeDataReceived;
		private readonly Charge _charge;
		private string _result;
		private string _resultCode;
		private string _authCode;
		private string _reference;
		private string _responseText;
		private string _signature;
		private string _troutD;
		private string _lpToken;
		private string _ctroutD;
		private string _transSeqNum;
		private string _internalSeqNum;
		public static bool _alreadyInitialized = false;

		/// <summary>
		/// 
		/// </summary>
		public Terminal()
		{
			// The flag is static and never reset, so a second construction in the same process
			// always throws, even after Shutdown.
			if (_alreadyInitialized)
			{
				throw new Exception("Terminal is already initialized and should be a singleton. Make sure we are using ServiceLocator to resolve instance of IPaywareTerminal");
			}
			_alreadyInitialized = true;

			// Configuration must be present before the device is opened; without it no Charge is
			// created.
			var paymentTerminalConfiguration = VerifoneConfiguration.PaymentTerminalConfiguration;
			if (paymentTerminalConfiguration == null)
			{
				throw new Exception("Missing payment terminal configuration.");
			}

			URL = paymentTerminalConfiguration.TransactionURL;
			AlternateURL = paymentTerminalConfiguration.AlternateURL;
			RecurringSetupURL = paymentTerminalConfiguration.RecurringSetupURL;
			AlternateRecurringURL = paymentTerminalConfiguration.AlternateRecurringURL;

			var machineName = new AxisApplicationSettingsHelper().GetCurrentMachineName();
			var deviceCode = VerifoneConfiguration.GetPaymentTerminalDevice(machineName);
			// The stored device code is cast without range checks.
			var deviceType = (Charge.DeviceType)deviceCode;
			// A non-empty IP address selects the network constructor; otherwise the serial
			// settings are used and Timeout is set afterwards.
			if (!string.IsNullOrEmpty(paymentTerminalConfiguration.IPAddress))
			{
				_charge = new Charge(
					paymentTerminalConfiguration.IPAddress,
					paymentTerminalConfiguration.Port.ToString(),
					paymentTerminalConfiguration.SSL,
					paymentTerminalConfiguration.SSLCertificate,
					paymentTerminalConfiguration.Timeout.ToString(),
					deviceType,
					paymentTerminalConfiguration.LoggingLevel);
			}
			else
			{
				_charge = new Charge(
					paymentTerminalConfiguration.CommPort,
					paymentTerminalConfiguration.Baud.ToString(),
					paymentTerminalConfiguration.Parity,
					paymentTerminalConfiguration.Databits.ToString(),
					deviceType,
					paymentTerminalConfiguration.LoggingLevel)
				{
					Timeout = paymentTerminalConfiguration.Timeout
				};
			}

			// Sets up the payware transaction to go to the configured terminal
			_charge.Action = Charge.Command.Sale;
			// Device is set again after construction so it matches the value passed to the
			// constructor.
			_charge.PaymentEngine = Charge.PaymentSoftware.Pcc;
			_charge.Device = deviceType;

			// Sets the client ID (from mPI table), the login ID (from terminals table under InitDevice() block Call
			// BegDateTime(), which is now core systems and all the fields are Local Time)
			_charge.ClientID = paymentTerminalConfiguration.ClientID; //Technically it's the store number
			_charge.UserID = paymentTerminalConfiguration.UserID; //Terminal Station ID
			_charge.UserPW = paymentTerminalConfiguration.UserPassword;
			_charge.MerchantKey = paymentTerminalConfiguration.MerchantKey;

			//____________________Secondary Host_________________________
			_charge.URL = paymentTerminalConfiguration.TransactionURL; //Primary Host for Axium COM.
			_charge.SecondaryURL = paymentTerminalConfiguration.AlternateURL; //Secondary Host for FDC (NashvilleTN).
			_charge.RetryURL = true; //Retry Host URL.
			_charge.URLAttempts = "2"; //Attempts to retry the Host URL.
			_charge.CardPresent = "1"; //KeyEntered (Card Present) - 1:swiped, 3:AVS, 4&5:CVV2.
			_charge.CashBackLimit = "3";
			_charge.CommMethod = Charge.CommType.IP; // IP reference to URL Address
			_charge.DialAttempts = "3";
			_charge.DialRedialPause = "1";

			//Only set this if your device can respond to prompts for signatures and you want your licence package
			//to interact with the customer device for signature capture.
			_charge.PromptForSigCap = false;

			//Logging Level 
			//(For reference, please look at AxOcxSIMErrorCodes PDF, with "Diagnostic Logging Information").
			_charge.LoggingLevel = 0;

			// The setting is a comma-separated list; items are not trimmed, so "X, Y" keeps " Y"
			// with its leading space.
			var acceptableAVSCodesString = paymentTerminalConfiguration.AcceptableAVSCodes;
			if (!string.IsNullOrEmpty(acceptableAVSCodesString))
			{
				AcceptableAVSCodes = new List<string>();
				var codes = acceptableAVSCodesString.Split(',');
				foreach (var code in codes)
				{
					AcceptableAVSCodes.Add(code);
				}
			}
			else
			{
				// Default set used when no codes are configured.
				AcceptableAVSCodes = new List<string> { 'X'.ToString(), 'W'.ToString(), 'Z'.ToString(), 'Y'.ToString(), 'A'.ToString(), 'B'.ToString() };
			}

			//Sets up event handling for: CardSwipe, Cancel, and Err events.
			_charge.CardSwipe += CardSwiped;
			// Handlers are attached last, after all properties are set.
			_charge.Cancel += TransactionCanceled;
			_charge.Err += TransactionErrored;
		}

		/// <summary>
		/// Should be called whenever something that might reinstantiate the terminal has happened.
		/// </summary>
		public void RefreshTerminalConfiguration()
		{
			// Re-reads credentials and host URLs without reopening the device; device and port
			// settings are not refreshed.
			var paymentTerminalConfiguration = VerifoneConfiguration.PaymentTerminalConfiguration;
			if (paymentTerminalConfiguration == null)
			{
				throw new Exception("Missing payment terminal configuration.");
			}

			URL = paymentTerminalConfiguration.TransactionURL;
			AlternateURL = paymentTerminalConfiguration.AlternateURL;
			RecurringSetupURL = paymentTerminalConfiguration.RecurringSetupURL;
			AlternateRecurringURL = paymentTerminalConfiguration.AlternateRecurringURL;

			// Sets the client ID (from mPI table), the login ID (from terminals table under InitDevice() block Call
			// BegDateTime(), which is now core systems and all the fields are Local Time)
			_charge.ClientID = paymentTerminalConfiguration.ClientID; //Technically it's the store number
			_charge.UserID = paymentTerminalConfiguration.UserID; //Terminal Station ID
			_charge.UserPW = paymentTerminalConfiguration.UserPassword;
			_charge.MerchantKey = paymentTerminalConfiguration.MerchantKey;

			//____________________Secondary Host_________________________
			_charge.URL = URL; //Primary Host for Axium COM.
			// Host URLs are restored from the refreshed properties, which ProcessRequest also uses
			// to restore after a recurring call.
			_charge.SecondaryURL = AlternateURL; //Secondary Host for FDC (NashvilleTN).
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public bool InitializePinPad()
		{
			return _charge != null && _charge.InitalizePinPad();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public bool CancelTransaction()
		{
			LogManager.WriteLog(LoggingKey.Debug, LogSeverityEnum.Information, "Terminal: Executing method CancelTransaction()");
			// Local overrides are cleared even when the cancel fails; Charge properties are
			// cleared only on success.
			ClearLocal();
			if (_charge.CancelTransaction())
			{
				_charge.ClearProps();
				return true;
			}
			return false;
		}

		/// <summary>
		/// 
		/// </summary>
		private void ClearLocal()
		{
			_swipeDataReceived = false;
			_authCode = string.Empty;
			_reference = string.Empty;
			_responseText = string.Empty;
			_result = string.Empty;
			_resultCode = string.Empty;
			_signature = string.Empty;
			// Clearing Charge's signature keeps Signature from falling back to stale data.
			_charge.SignatureData = string.Empty;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public virtual bool RunTransaction()
		{
			LogManager.WriteLog(LoggingKey.Debug, LogSeverityEnum.Information, "Terminal: Executing method RunTransaction()");
			// Sets TLS 1.2 as the only process-wide protocol before each call, affecting every
			// other connection in the process.
			System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
			return _charge.Process();
		}

		public virtual bool ProcessRequest(string xmlRequest, bool useRecurringSetupUrl)
		{
			// Recurring setup is sent to its own hosts; the normal hosts are restored after the
			// call whatever the outcome.
			if (useRecurringSetupUrl)
			{
				_charge.URL = RecurringSetupURL;
				_charge.SecondaryURL = AlternateRecurringURL;
			}

			bool result = false;
			try
			{
				System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
				result = _charge.Process(xmlRequest);

				// For recurring setup a successful send is not enough; the response Status_Code
				// must be 1.
				if ((result == true) && (useRecurringSetupUrl == true)) // simulate Process() return value for RecurringSetup
				{
					var response = XmlStringSerializer.Deserialize<AdminResponse>(_charge.GetXMLResponse);
					if (response.Status_Code != 1) // 1 success , 0 error
					{
						result = false;
						LogManager.WriteLog(LogSeverityEnum.Error, "ProcessRequest error: " + response.Message);
					}
				}
			}
			catch (Exception ex)
			{
				// Exceptions are logged and reported as false, never rethrown.
				LogManager.WriteException(ex);
			}

			_charge.URL = URL;
			_charge.SecondaryURL = AlternateURL;

			return result;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="paymentType"></param>
		/// <param name="originalId"></param>
		/// <param name="amount"></param>
		/// <returns></returns>
		public bool VoidTransaction(PaymentTypeEnum paymentType, string originalId, decimal amount)
		{
			SetToken(originalId);
			// The terminal expects a positive amount with two decimals, e.g. -12.5 becomes
			// "12.50".
			SetAmount(Math.Abs(amount).ToString("0.00"));
			_charge.Action = IsDebitPayment((int)paymentType) ? Charge.Command.DebitVoid : Charge.Command.Void;
			return RunTransaction();
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual void RequestSwipe()
		{
			//Invokes PayWare's Swipe or Insert Card prompt.
			_charge.RequestCardSwipe();
		}

		/// <summary>
		/// Handles a card swipe from the terminal
		/// </summary>
		private void CardSwiped()
		{
			OnCardSwipe(new EventArgs());
		}

		/// <summary>
		/// Cancel from low level SIM code
		/// </summary>
		private void TransactionCanceled()
		{
			LogManager.WriteLog(LoggingKey.Debug, "Payware Transaction Cancelled");
			OnTransactionCancel(new EventArgs());
		}

		/// <summary>
		/// Error from low level SIM code
		/// </summary>
		private void TransactionErrored()
		{
			LogManager.WriteLog(LoggingKey.Debug, "Payware Transaction Errored");
			OnTransactionError(new EventArgs());
		}

		/// <summary>
		/// 
		/// </summary>
		public void Shutdown()
		{
			LogManager.WriteLog(LoggingKey.Debug, LogSeverityEnum.Information, "Terminal: Executing method Shutdown()");
			ClearLocal();
			_charge.Shutdown();
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual void Clear()
		{
			LogManager.WriteLog(LoggingKey.Debug, LogSeverityEnum.Information, "Terminal: Executing method Clear()");
			ClearLocal();
			_charge.ClearProps();
		}

		/// <summary>
		/// 
		/// </summary>
		public void RequestManual()
		{
			LogManager.WriteLog(LoggingKey.Debug, LogSeverityEnum.Information, "Terminal: Executing method RequestManual()");
			_charge.RequestManualCardEntry();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="card"></param>
		public void SetCard(string card)
		{
			_charge.Card = card;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="expDate"></param>
		public void SetExpirationDate(string expDate)
		{
			_charge.ExpDate = expDate;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="amount"></param>
		public virtual void SetAmount(string amount)
		{
			_charge.Amount = amount;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="zipCode"></param>
		public virtual void SetZipCode(string zipCode)
		{
			_charge.Zip = zipCode;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="trackData"></param>
		public void SetTrack(string trackData)
		{
			_charge.Track = trackData;
			_swipeDataReceived = true;
		}

		/// <summary>
		/// This will set the profile if the defaults aren't getting set.
		/// Otherwise this can be ignored because its being set in the constructor.
		/// </summary>
		public virtual void SetRecurring(string customerId, string contractId)
		{
			_charge.RBCustomerID = customerId;
			_charge.RBContractID = contractId;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public bool IsManual()
		{
			return !_swipeDataReceived;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public bool AskForSignature()
		{
			LogManager.WriteLog(LoggingKey.Debug, LogSeverityEnum.Information, "Terminal: Executing method AskForSignature()");
			return _charge.PromptForCustomerSignature(); //Will prompt "Acceptable" or "Not Acceptable".
		}

		/// <summary>
		/// Indicates that a credit card payment was approved by the terminal
		/// </summary>
		/// <returns></returns>
		public virtual bool IsApproved()
		{
			// Compares the decimal string of each success code with ResultCode, e.g. a code of 5
			// matches only "5", not "05".
			return SuccessTerminalResultCodes.Any(c => ResultCode == ((int)c).ToString());
		}

		/// <summary>
		/// Indicates that a credit card payment was voided/reversed by the terminal
		/// </summary>
		/// <returns></returns>
		public virtual bool IsVoided()
		{
			return ResultCode == ((int)SuccessTerminalResultCode.Voided).ToString();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="paymentType"></param>
		/// <param name="transactionType"></param>
		/// <param name="originalDate"></param>
		/// <param name="amountDue"></param>
		/// <param name="originalAmount"></param>
		public void SetPaymentType(PaymentTypeEnum paymentType, TransactionTypeEnum transactionType, DateTime originalDate, decimal amountDue, decimal originalAmount)
		{
			if (transactionType == TransactionTypeEnum.Return)
			{
				// "NEGATIVE SALE" / RETURN
				bool originalTrxDateIsToday = originalDate.Date == DateTime.Today;
				// A return becomes a void only when it is for the full original amount on the same
				// calendar day; otherwise a credit is issued.
				bool sameAmountAsOriginal = Math.Abs(amountDue) == Math.Abs(originalAmount);

				if (IsDebitPayment((int)paymentType))
				{
					// Debit returns always use DebitReturn, whatever the date or amount.
					_charge.Action = Charge.Command.DebitReturn;
				}
				else
				{
					_charge.Action = originalTrxDateIsToday && sameAmountAsOriginal ? Charge.Command.Void : Charge.Command.Credit;
				}
			}
			else
			{
				_charge.Action = IsDebitPayment((int)paymentType) ? Charge.Command.DebitSale : Charge.Command.Sale;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="paymentType"></param>
		public void SetVoidPaymentType(PaymentTypeEnum paymentType)
		{
			_charge.Action = (IsDebitPayment((int)paymentType) ? Charge.Command.DebitReturn : Charge.Command.Void);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="originalId"></param>
		public virtual void SetToken(string originalId)
		{
			// A blank id leaves any previous CTroutD in place.
			if (!string.IsNullOrWhiteSpace(originalId))
			{
				_charge.CTroutD = originalId;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public virtual byte[] GetSignatureImage()
		{
			string signatureData = Signature;
			if (!string.IsNullOrWhiteSpace(signatureData))
			{
				// Throws FormatException if the signature is not valid base64.
				return Convert.FromBase64String(signatureData);
			}
			return null;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="address"></param>
		public void SetAddress(string address)
		{
			_charge.CustomerAddress = address;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="cvv2"></param>
		public void SetCardVerificationCode(string cvv2)
		{
			_charge.CVV2 = cvv2;
		}

		/// <summary>
		/// Builds an invoice number from the days since 2000, the seconds since midnight and the last two digits of the seed.
		/// </summary>
		/// <returns></returns>
		public virtual string GenerateUniqueInvoiceNumber(int seed)
		{
			var dateTime = DateTime.Now;
			// Example: at 08:30:05 on 2024-01-02, days since 2000 is 8767, seconds since midnight
			// is 30605, and seed 1234 gives 34, so the result is "87673060534".
			var daysFromYearTwoThousand = (int)(dateTime - (new DateTime(2000, 1, 1))).TotalDays;
			var secondsFromStartOfDay = (int)(dateTime - DateTime.Today).TotalSeconds;
			// A negative seed gives a negative remainder, which adds a minus sign inside the
			// result.
			var seedLastTwoDigits = (seed % 100);
			return string.Concat(daysFromYearTwoThousand.ToString("00"), secondsFromStartOfDay.ToString("00000"), seedLastTwoDigits.ToString("00"));
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="invoiceNumber"></param>
		public virtual void SetInvoiceNumber(string invoiceNumber)
		{
			_charge.Ticket = invoiceNumber;
		}
		#endregion

		#region Static Methods
		/// <summary>
		/// 
		/// </summary>
		/// <param name="paymentTypeId"></param>
		/// <returns></returns>
		public static bool IsDebitPayment(int paymentTypeId)
		{
			return paymentTypeId == (int)PaymentTypeEnum.Debit;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="resultCode"></param>
		/// <returns></returns>
		public static TerminalResultCode GetTerminalResultCode(string resultCode)
		{
			int code;
			// Any integer is cast to the enum even if it is undefined; those values fall to the
			// default "Declined" message.
			return int.TryParse(resultCode, out code) ? (TerminalResultCode)code : TerminalResultCode.Unknown;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="resultCode"></param>
		/// <returns></returns>
		public virtual string GetTerminalResultMessage(string resultCode)
		{
			return GetTerminalResultMessage(GetTerminalResultCode(resultCode));
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		private static string GetTerminalResultMessage(TerminalResultCode code)
		{
			string description;
			switch (code)
			{
				// All approval-type codes map to the same "Success" text.
				case TerminalResultCode.Success:
				case TerminalResultCode.PartialApproval:
				case TerminalResultCode.ValidPin:
				case TerminalResultCode.InvalidKeysTransaction:
				case TerminalResultCode.Captured:
				case TerminalResultCode.Approved:
				case TerminalResultCode.Voided:
					description = "Success";
					break;
				case TerminalResultCode.Declined:
				case TerminalResultCode.VoucherAmountNearlyPaid:
				case TerminalResultCode.FdcErrorResetTransaction:
					description = "Declined";
					break;
				case TerminalResultCode.InvalidCard:
					description = "Invalid Card";
					break;
				case TerminalResultCode.InvalidExpiration:
					description = "Invalid Expiration";
					break;
				case TerminalResultCode.InvalidAmount:
					description = "Invalid Amount";
					break;
				default:
					description = "Declined";
					break;
			}
			return description;
		}
		#endregion
	}
}
