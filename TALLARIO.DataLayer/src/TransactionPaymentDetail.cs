/*
 * Holds one payment applied to a sales transaction as an entity that raises change notifications,
 * so any view bound through INotifyPropertyChanged refreshes on each assignment. Static helpers
 * compare an integer PaymentTypeID against the private PaymentTypeCode values, and one turns a
 * card brand string into one of those codes. MaskedCard rewrites whatever it is given so that only
 * the first character and the last four stay readable. SignatureBitmapStream decodes the Base64
 * SignatureData into a new stream on every read. Virtual navigation properties link the row to its
 * payment type, transaction, user-defined payment type and web deposit type.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using TALLARIO.DataLayer.Interfaces;
    using Axis.Shared.Common.Logging;

    public class TransactionPaymentDetail : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        /// <summary>
        /// The integer codes that PaymentTypeID is compared with. The helpers below cast these
        /// members to int, so renumbering a member changes which stored rows each helper matches.
        /// Visa through Discover are brand-specific credit codes that sit beside the generic
        /// CreditCard code.
        /// </summary>
        private enum PaymentTypeCode
        {
            Cash = 1,
            CreditCard = 2,
            DebitCard = 3,
            Check = 4,
            GiftCard = 5,
            Visa = 7,
            MC = 8,
            AMEX = 9,
            Discover = 10
        }

        /// <summary>
        /// Payment type codes that queries compare PaymentTypeID with. StoreValueCard is the
        /// gift card code. GiftCertificateRedeem is a code of its own, outside the card codes.
        /// </summary>
        public enum EnumPaymentType : byte
        {
            StoreValueCard = (byte)PaymentTypeCode.GiftCard,
            GiftCertificateRedeem = 11
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every setter calls this, even when the new value equals the old one. Only MaskedCard
        /// skips unchanged values. Nothing is raised when no handler is attached.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        private long _TransPaymentDetailID;
        public long TransPaymentDetailID
        {
            get
            {
                return this._TransPaymentDetailID;
            }
            set
            {
                _TransPaymentDetailID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransPaymentDetailID"));
            }
        }

        private int _CompanyID;
        public int CompanyID
        {
            get
            {
                return this._CompanyID;
            }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }

        private int _StoreID;
        public int StoreID
        {
            get
            {
                return this._StoreID;
            }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }

        private long _TransactionID;
        public long TransactionID
        {
            get
            {
                return this._TransactionID;
            }
            set
            {
                _TransactionID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionID"));
            }
        }

        /// <summary>
        /// The static helpers compare this value with PaymentTypeCode. The default of 0 matches no
        /// code, so every Is helper returns false for a new instance until this is set.
        /// </summary>
        private int _PaymentTypeID;
        public int PaymentTypeID
        {
            get
            {
                return this._PaymentTypeID;
            }
            set
            {
                _PaymentTypeID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PaymentTypeID"));
            }
        }

        private decimal _PaymentAmount;
        public decimal PaymentAmount
        {
            get
            {
                return this._PaymentAmount;
            }
            set
            {
                _PaymentAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PaymentAmount"));
            }
        }

        /// <summary>
        /// String columns start as empty strings rather than null, so code can call string members
        /// on a fresh instance. A setter can still store null.
        /// </summary>
        private string _TransactionType = string.Empty;
        public string TransactionType
        {
            get
            {
                return this._TransactionType;
            }
            set
            {
                _TransactionType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionType"));
            }
        }

        private string _ReferenceNumber = string.Empty;
        public string ReferenceNumber
        {
            get
            {
                return this._ReferenceNumber;
            }
            set
            {
                _ReferenceNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReferenceNumber"));
            }
        }

        private string _Token = string.Empty;
        public string Token
        {
            get
            {
                return this._Token;
            }
            set
            {
                _Token = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Token"));
            }
        }

        private string _Result = string.Empty;
        public string Result
        {
            get
            {
                return this._Result;
            }
            set
            {
                _Result = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Result"));
            }
        }

        private string _ResultCode = string.Empty;
        public string ResultCode
        {
            get
            {
                return this._ResultCode;
            }
            set
            {
                _ResultCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ResultCode"));
            }
        }

        private string _AuthCode = string.Empty;
        public string AuthCode
        {
            get
            {
                return this._AuthCode;
            }
            set
            {
                _AuthCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AuthCode"));
            }
        }

        private string _ResponseText = string.Empty;
        public string ResponseText
        {
            get
            {
                return this._ResponseText;
            }
            set
            {
                _ResponseText = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ResponseText"));
            }
        }

        /// <summary>
        /// Holds the signature image as Base64 text. SignatureBitmapStream decodes it on each read.
        /// </summary>
        private string _SignatureData = string.Empty;
        public string SignatureData
        {
            get
            {
                return this._SignatureData;
            }
            set
            {
                _SignatureData = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SignatureData"));
            }
        }

        private string _RoutingId = string.Empty;
        public string RoutingId
        {
            get
            {
                return this._RoutingId;
            }
            set
            {
                _RoutingId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RoutingId"));
            }
        }

        private string _CRoutingId = string.Empty;
        public string CRoutingId
        {
            get
            {
                return this._CRoutingId;
            }
            set
            {
                _CRoutingId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CRoutingId"));
            }
        }

        /// <summary>
        /// This is nullable, unlike UpdateDateTime, so a payment can exist without a recorded
        /// transaction time.
        /// </summary>
        private DateTime? _TransactionDateTime;
        public DateTime? TransactionDateTime
        {
            get
            {
                return this._TransactionDateTime;
            }
            set
            {
                _TransactionDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionDateTime"));
            }
        }

        private string _SequenceNumber = string.Empty;
        public string SequenceNumber
        {
            get
            {
                return this._SequenceNumber;
            }
            set
            {
                _SequenceNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SequenceNumber"));
            }
        }

        private string _InternalSequenceNumber = string.Empty;
        public string InternalSequenceNumber
        {
            get
            {
                return this._InternalSequenceNumber;
            }
            set
            {
                _InternalSequenceNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InternalSequenceNumber"));
            }
        }

        private string _AVS = string.Empty;
        public string AVS
        {
            get
            {
                return this._AVS;
            }
            set
            {
                _AVS = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AVS"));
            }
        }

        private int _UpdateUserID;
        public int UpdateUserID
        {
            get
            {
                return this._UpdateUserID;
            }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }

        /// <summary>
        /// This is not nullable, so a new instance holds DateTime.MinValue until it is assigned.
        /// </summary>
        private DateTime _UpdateDateTime;
        public DateTime UpdateDateTime
        {
            get
            {
                return this._UpdateDateTime;
            }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }

        private string _UpdateMachineName = string.Empty;
        public string UpdateMachineName
        {
            get
            {
                return this._UpdateMachineName;
            }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }

        private bool _Active;
        public bool Active
        {
            get
            {
                return this._Active;
            }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }

        private string _Invoice = string.Empty;
        public string Invoice
        {
            get
            {
                return this._Invoice;
            }
            set
            {
                _Invoice = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Invoice"));
            }
        }

        /// <summary>
        /// This is nullable, so a payment may carry no user-defined payment type, while
        /// PaymentTypeID always holds some integer.
        /// </summary>
        private int? _PaymentTypeUserDefinedID;
        public int? PaymentTypeUserDefinedID
        {
            get
            {
                return this._PaymentTypeUserDefinedID;
            }
            set
            {
                _PaymentTypeUserDefinedID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PaymentTypeUserDefinedID"));
            }
        }

        private decimal _ChangeAmount;
        public decimal ChangeAmount
        {
            get
            {
                return this._ChangeAmount;
            }
            set
            {
                _ChangeAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ChangeAmount"));
            }
        }

        /// <summary>
        /// This is nullable like PaymentTypeUserDefinedID, so the web deposit link is optional.
        /// </summary>
        private long? _WebDepositDetailTypeID;
        public long? WebDepositDetailTypeID
        {
            get
            {
                return this._WebDepositDetailTypeID;
            }
            set
            {
                _WebDepositDetailTypeID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WebDepositDetailTypeID"));
            }
        }

        private string _EMVReceipt = string.Empty;
        public string EMVReceipt
        {
            get
            {
                return this._EMVReceipt;
            }
            set
            {
                _EMVReceipt = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EMVReceipt"));
            }
        }

        private bool _IsCreditHold;
        public bool IsCreditHold
        {
            get
            {
                return this._IsCreditHold;
            }
            set
            {
                _IsCreditHold = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsCreditHold"));
            }
        }

        /// <summary>
        /// Unlike the other string fields this one starts as null, so MaskedCard returns null until
        /// it is first assigned.
        /// </summary>
        private string _maskedCard;
        public string MaskedCard
        {
            get
            {
                return this._maskedCard;
            }
            set
            {
                // The comparison is with the stored text, which is already masked. Assigning a
                // masked value back therefore returns early and raises no event. Assigning the raw
                // value again masks it again and raises the event.
                if (_maskedCard == value) return;
                _maskedCard = value;
                // This counts the characters before the last four. For an 8-character input it is
                // 4.
                int maskedlength = (_maskedCard ?? "").Length - 4;

                // The first character is kept, the next maskedlength - 1 characters become
                // asterisks, and the last four are kept, so the length stays the same. For
                // example, "ABCDEFGH" gives "A" + "***" + "EFGH" = "A***EFGH", and masking that
                // result again gives the same text. A five-character input gets zero asterisks and
                // comes back unchanged. Input of four characters or fewer is cleared to an empty
                // string.
                if (maskedlength > 0)
                {
                    string firstMaskedCharacter = _maskedCard.Substring(0, 1);
                    string maskedMinusTwoSubString = new string('*', maskedlength - 1);
                    string maskedStr = _maskedCard.Substring(maskedlength);

                    _maskedCard = firstMaskedCharacter + maskedMinusTwoSubString + maskedStr;
                }
                else
                    _maskedCard = "";

                OnPropertyChanged(new PropertyChangedEventArgs("MaskedCard"));
            }
        }

        /// <summary>
        /// This is set separately from MaskedCard, and neither property is derived from the other
        /// here. Callers keep the two consistent.
        /// </summary>
        private string _Last4CardNumber = string.Empty;
        public string Last4CardNumber
        {
            get
            {
                return this._Last4CardNumber;
            }
            set
            {
                _Last4CardNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Last4CardNumber"));
            }
        }

        /// <summary>
        /// Maps a card brand string to a payment code by exact, case-sensitive match. For example,
        /// "AMEX" returns 9, while "Amex", null or any other text falls through to the generic
        /// CreditCard code 2, which IsCreditPayment still accepts.
        /// </summary>
        public static int GetCreditPaymentType(string cardType)
        {
            switch (cardType)
            {
                case "VISA":
                    return (int)PaymentTypeCode.Visa;
                case "MC":
                    return (int)PaymentTypeCode.MC;
                case "AMEX":
                    return (int)PaymentTypeCode.AMEX;
                case "DISC":
                    return (int)PaymentTypeCode.Discover;
                default:
                    return (int)PaymentTypeCode.CreditCard;
            }
        }

        /// <summary>
        /// Each of these classifiers tests a single code. Cash, check, gift card and debit have no
        /// brand variants.
        /// </summary>
        public static bool IsCashPayment(int paymentTypeId)
        {
            return (paymentTypeId == (int)PaymentTypeCode.Cash);
        }

        public static bool IsCheckPayment(int paymentTypeId)
        {
            return (paymentTypeId == (int)PaymentTypeCode.Check);
        }

        public static bool IsGiftPayment(int paymentTypeId)
        {
            return (paymentTypeId == (int)PaymentTypeCode.GiftCard);
        }

        public static bool IsDebitPayment(int paymentTypeId)
        {
            return (paymentTypeId == (int)PaymentTypeCode.DebitCard);
        }

        /// <summary>
        /// Returns true for the generic credit code and for each brand code 7 to 10, so a row
        /// stored with any result of GetCreditPaymentType counts as credit.
        /// </summary>
        public static bool IsCreditPayment(int paymentTypeId)
        {
            return (paymentTypeId == (int)PaymentTypeCode.CreditCard ||
                    paymentTypeId == (int)PaymentTypeCode.Visa ||
                    paymentTypeId == (int)PaymentTypeCode.MC ||
                    paymentTypeId == (int)PaymentTypeCode.AMEX ||
                    paymentTypeId == (int)PaymentTypeCode.Discover);
        }

        /// <summary>
        /// Returns true for credit or debit only. Cash, check and gift card payments are not card
        /// payments here.
        /// </summary>
        public static bool IsCardPayment(int paymentTypeId)
        {
            return IsCreditPayment(paymentTypeId) || IsDebitPayment(paymentTypeId);
        }

        private PaymentType _PaymentType;
        /// <summary>
        /// The navigation properties are virtual so Entity Framework can substitute proxies for
        /// lazy loading. Each setter only stores the object and raises the event; it does not
        /// change the matching ID property in this class.
        /// </summary>
        public virtual PaymentType PaymentType
        {
            get
            {
                return this._PaymentType;
            }
            set
            {
                _PaymentType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PaymentType"));
            }
        }

        private Transaction _Transaction;
        public virtual Transaction Transaction
        {
            get
            {
                return this._Transaction;
            }
            set
            {
                _Transaction = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Transaction"));
            }
        }

        private PaymentTypeUserDefined _PaymentTypeUserDefined;
        public virtual PaymentTypeUserDefined PaymentTypeUserDefined
        {
            get
            {
                return this._PaymentTypeUserDefined;
            }
            set
            {
                _PaymentTypeUserDefined = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PaymentTypeUserDefined"));
            }
        }

        private WebDepositDetailType _WebDepositDetailType;
        public virtual WebDepositDetailType WebDepositDetailType
        {
            get
            {
                return this._WebDepositDetailType;
            }
            set
            {
                _WebDepositDetailType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WebDepositDetailType"));
            }
        }

        /// <summary>
        /// These auto-properties raise no PropertyChanged, unlike the columns above, so bound views
        /// do not refresh when they change.
        /// </summary>
        public string CustomerNumber { get; set; }
        public string CustomerExpiration { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerZip { get; set; }
        public int CustomerID { get; set; }

        /// <summary>
        /// These flags are also plain auto-properties with no change notification.
        /// </summary>
        public bool IsOffline { get; set; }
        public bool IsVoided { get; set; }

        /// <summary>
        /// Each read decodes SignatureData again and returns a new MemoryStream. Reading the
        /// property twice gives two independent streams, and the caller owns each one it receives.
        /// </summary>
        public Stream SignatureBitmapStream
        {
            get
            {
                // This empty stream is returned when decoding fails. If SignatureData is null or
                // is not valid Base64, FromBase64String throws before the reassignment below, so
                // this stream is what the getter returns.
                Stream _signatureStream = new MemoryStream();

                try
                {
                    _signatureStream = new MemoryStream(Convert.FromBase64String(this.SignatureData));
                    // Building a Bitmap checks that the decoded bytes form a readable image. If
                    // this throws, the stream already holds the decoded bytes, and it is still
                    // returned after logging.
                    using (Bitmap _tempSignatureDataImage = new Bitmap(_signatureStream))
                    {
                        int _height = _tempSignatureDataImage.Height;
                    }

                }
                catch (Exception ex)
                {
                    // Failures are logged and swallowed, so callers never get an exception from
                    // this getter and must check the stream's content themselves.
                    LogManager.WriteException(ex, "Exception Occurred:");
                }

                return _signatureStream;
            }
            set
            {
            }
        }
    }
}
