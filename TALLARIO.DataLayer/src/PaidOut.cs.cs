/*
 * Holds one paid-out record: money leaving the register as cash, a check or a deposit, with its
 * amount, comment, check number and audit fields, and each setter raises PropertyChanged so bound
 * screens refresh. The payment kind is kept as the string PaymentType, whose setter is private, so
 * outside code changes it only through PaymentTypeByEnum. The ITransactionDetailInformation
 * members present the payout as one receipt line, building its text from PaymentType, CheckNumber
 * and DepositDescription. Validation through IDataErrorInfo checks PaymentType alone; Error
 * gathers its message and IsValid reports whether there is none.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{    
    public class PaidOut : DataLayerBase, INotifyPropertyChanged, ITransactionDetailInformation, IDataErrorInfo, IStandardFields, ICompanyStore
    {
        public PaidOut()
        {
            
        }
        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when a handler is attached. Setters call it on every
        /// assignment, even when the value is unchanged, so listeners can see repeated notices.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        #endregion

        /// <summary>
        /// CASH is 0, so a default or unset enum value means CASH. Each member name matches the
        /// string that PaymentTypeByEnum stores in PaymentType.
        /// </summary>
        public enum PaidOutTypeEnum { CASH= 0, CHECK, DEPOSIT };   
        #region Mapped Properties
        private Int64 _PaidOutID;
        public Int64 PaidOutID
        {
            get { return _PaidOutID; }
            set
            {
                _PaidOutID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("PaidOutID"));
            }
        }
        private Int32 _CompanyID;
        public Int32 CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }
        private Int32 _StoreID;
        public Int32 StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }
        private decimal _Amount;
        public decimal Amount
        {
            get { return _Amount; }
            set
            {
                _Amount = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Amount"));
            }
        }
        private string _Comment = string.Empty;
        public string Comment
        {
            get { return _Comment; }
            set
            {
                _Comment = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Comment"));
            }
        }
        private string _CheckNumber = string.Empty;
        public string CheckNumber
        {
            get { return _CheckNumber; }
            set
            {
                _CheckNumber = value;
            OnPropertyChanged(new PropertyChangedEventArgs("CheckNumber"));
            }
        }
        /// <summary>
        /// Starts as an empty string, which the validator reports as missing and which the
        /// PaymentTypeByEnum getter rejects.
        /// </summary>
        private string _PaymentType = string.Empty;
        public string PaymentType
        {
            get { return _PaymentType; }
            private set
            {
                _PaymentType = value;
            OnPropertyChanged(new PropertyChangedEventArgs("PaymentType"));
            }
        }
        private Int32 _UpdateUserID;
        public Int32 UpdateUserID
        {
            get { return _UpdateUserID; }
            set
            {
                _UpdateUserID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }
        private DateTime _UpdateDateTime;
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            {
                _UpdateDateTime = value;
            OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }
        private string _UpdateMachineName = string.Empty;
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set
            {
                _UpdateMachineName = value;
            OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }
        private bool _Active;
        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }
        private ICollection<TransactionDetail> _TransactionDetails;
        /// <summary>
        /// The getter never returns null: it creates an empty HashSet on first read, and again
        /// after null is assigned. Virtual so Entity Framework can override it for lazy loading.
        /// </summary>
        public virtual ICollection<TransactionDetail> TransactionDetails
        {
            get
            {
                if (_TransactionDetails == null)
                {
                    _TransactionDetails = new HashSet<TransactionDetail>();
                }
                return _TransactionDetails;
            }
            set
            {
                _TransactionDetails = value;
            OnPropertyChanged(new PropertyChangedEventArgs("TransactionDetails"));
            }
        }
        #endregion Mapped Properties
        #region Additional Properties
        /// <summary>
        /// Translates between the enum and the stored string. The comparisons are exact and
        /// case-sensitive, so "cash" is not recognised.
        /// </summary>
        public PaidOutTypeEnum PaymentTypeByEnum
        {
            get
            {
                PaidOutTypeEnum theEnumValue = PaidOutTypeEnum.CASH;
                if (this.PaymentType == "CHECK")
                {
                    theEnumValue = PaidOut.PaidOutTypeEnum.CHECK;
                }
                else if (this.PaymentType == "CASH")
                {
                    theEnumValue = PaidOut.PaidOutTypeEnum.CASH;
                }
                else if (this.PaymentType == "DEPOSIT")
                {
                    theEnumValue = PaidOut.PaidOutTypeEnum.DEPOSIT;
                }
                else
                {
                    // Any other text, including the empty starting value, throws, so a new PaidOut
                    // needs its type set before this is read. TransDetInfoDescription does not
                    // throw here and falls back to the cash wording instead.
                    throw new Exception("Invalid PAID OUT Payment Type.");
                }
                return theEnumValue;
            }
            set
            {
                switch (value)
                {
                    case PaidOutTypeEnum.CASH:
                        this.PaymentType = "CASH";
                        break;
                    case PaidOutTypeEnum.CHECK:
                        this.PaymentType = "CHECK";
                        break;
                    case PaidOutTypeEnum.DEPOSIT:
                        this.PaymentType = "DEPOSIT";
                        break;
                    // A value cast from an integer outside 0 to 2 matches no case, so PaymentType
                    // keeps its old value and no change notice is raised.
                    default:
                        break;
                }
            }
        }
        
        #endregion
        #region ITransactionDetailInformation Members
        /// <summary>
        /// A payout has no product row, so the ID is fixed at 0 and the UPC is empty.
        /// </summary>
        public long TransDetInfoID
        {
            get { return 0; }
        }

        public string TransDetInfoProductUPC
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Plain auto-property with no change notice; in this class it is read only by
        /// TransDetInfoDescription for DEPOSIT lines.
        /// </summary>
        public string DepositDescription { get; set; }
        /// <summary>
        /// Example: CHECK with CheckNumber "1042" gives "PAID OUT, CHECK 1042". DEPOSIT with a null
        /// DepositDescription gives "PAID OUT, DEPOSIT - ", because null concatenates as empty.
        /// </summary>
        public string TransDetInfoDescription
        {
            get
            {
                string desc = string.Empty;
                if (this.PaymentType == "CHECK")
                {
                    desc = "PAID OUT, CHECK ";
                    desc += this.CheckNumber;
                }
                else if (this.PaymentType == "DEPOSIT")
                {
                    desc = "PAID OUT, DEPOSIT - ";
                    desc += this.DepositDescription;
                }
                else
                {
                    // Anything other than CHECK or DEPOSIT is described as cash here rather than
                    // rejected, including an empty or unknown type.
                    desc = "PAID OUT, CASH";
                }
                return desc;
            }
        }

        public string TransDetInfoShortDescription
        {
            get { return this.TransDetInfoDescription; }
        }

        public decimal TransDetInfoPriceCharged
        {
            get { return this.Amount; }
        }

        /// <summary>
        /// Quantity is always 1, and price, extension, regular price and PriceChargedPlusStax all
        /// return Amount. For example, Amount 25.00 gives 1 × 25.00 = 25.00 on every line total.
        /// </summary>
        public int TransDetInfoQuantity
        {
            get { return 1; }
        }

        public decimal TransDetInfoExtension
        {
            get { return this.Amount ; }
        }

        public decimal PriceChargedPlusStax
        {
            get { return this.Amount; }
        }

        public decimal TransDetInfoRegularPrice
        {
            get { return this.Amount; }
        }

        /// <summary>
        /// Product fields have no meaning for a payout and return empty strings.
        /// </summary>
        public string TransDetInfoManufacturer
        {
            get { return string.Empty; }
        }

        public string TransDetInfoDepartment
        {
            get { return string.Empty; }
        }

        public string TransDetInfoItem
        {
            get { return string.Empty; }
        }

        #endregion

        #region IDataErrorInfo

        /// <summary>
        /// Only the PaymentType name is checked; every other name returns null, which means no
        /// error. For example, an empty value gives "Payment Type must be specified." and "Cash"
        /// gives "Invalid Paid Out Payment Type.".
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                string errorMsg = null;
                switch (propertyName)
                {
                    case "PaymentType":

                        // Text made only of whitespace counts as missing, not as an invalid type.
                        if (string.IsNullOrWhiteSpace(this.PaymentType))
                        {
                            errorMsg = "Payment Type must be specified.";
                        }
                        else
                        {
                            // Paid Out Payment in AXIS consist only of these Payment Types.
                            if (this.PaymentType != "CHECK" && this.PaymentType != "CASH" &&
                                this.PaymentType != "DEPOSIT")
                            {
                                errorMsg = "Invalid Paid Out Payment Type.";
                            }
                        }

                        break;
                }

                return errorMsg;
            }

        }

        /// <summary>
        /// Runs the indexer for every property that TypeDescriptor lists and joins non-empty
        /// messages with ", ". Only PaymentType yields a message, so the result is either empty or
        /// that one message. Error and IsValid are listed too, but the indexer returns null for
        /// them, so this getter does not re-enter itself.
        /// </summary>
        public string Error
        {
            get
            {
                StringBuilder error = new StringBuilder();

                // iterate over all of the properties
                // of this object - add an error entry
                // for any property that fails validation
                foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(this))
                {
                    string propertyError = this[prop.Name];
                    if (!string.IsNullOrEmpty(propertyError))
                    {
                        error.Append((error.Length != 0 ? ", " : "") + propertyError);
                    }
                }

                return error.ToString();
            }
        }
        #endregion

        /// <summary>
        /// Recomputes Error on every read, so it always reflects the current PaymentType.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return (string.IsNullOrEmpty(this.Error));
            }
        }
    }
}
