/*
 * Defines a change-notifying entity for one account record. It holds company and store ids, an
 * account id string, number, name and description strings, a stored type code, an optional second
 * type code, a status byte, and mapping, audit and active fields. Type codes are stored as ints,
 * and the QbPtAccountType and ImsAccountType properties convert them to and from the nested enums.
 * QbPtAccountNameCOAStyle derives a shorter name from the colon-separated QbPtAccountName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;


namespace TALLARIO.DataLayer
{
    public class AcQbPtAccount : DataLayerBase
    {
        #region events
        /// <summary>
        /// Raised synchronously by every stored-field setter. The enum-typed QbPtAccountType raises
        /// it only through the field it writes, while ImsAccountType adds a second event under its
        /// own name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        #endregion


        #region constructors

        #endregion


        #region attributes & properties

        private int _AcQbPtAccountID;
        public int AcQbPtAccountID
        {
            get { return _AcQbPtAccountID; }
            set
            {
                _AcQbPtAccountID = value; OnPropertyChanged(new PropertyChangedEventArgs("AcQbPtAccountID"));
            }
        }


        private int _CompanyID;
        public int CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }


        private int _StoreID;
        public int StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value; OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }
        

        private string _QbPtAccountID =string.Empty;
        public string QbPtAccountID
        {
            get { return _QbPtAccountID; }
            set
            {
                _QbPtAccountID = value; OnPropertyChanged(new PropertyChangedEventArgs("QbPtAccountID"));
            }
        }


        private string _QbPtAccountNumber =string.Empty;
        public string QbPtAccountNumber
        {
            get { return _QbPtAccountNumber; }
            set
            {
                _QbPtAccountNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("QbPtAccountNumber"));
            }
        }


        /// <summary>
        /// Like the other strings here it starts empty, so QbPtAccountNameCOAStyle works on a new
        /// instance as long as null is never assigned.
        /// </summary>
        private string _QbPtAccountName =string.Empty;
        public string QbPtAccountName
        {
            get { return _QbPtAccountName; }
            set
            {
                _QbPtAccountName = value; OnPropertyChanged(new PropertyChangedEventArgs("QbPtAccountName"));
            }
        }


        private string _QbPtAccountDescription =string.Empty;
        public string QbPtAccountDescription
        {
            get { return _QbPtAccountDescription; }
            set
            {
                _QbPtAccountDescription = value; OnPropertyChanged(new PropertyChangedEventArgs("QbPtAccountDescription"));
            }
        }


        /// <summary>
        /// Raw type code behind QbPtAccountType; any int is accepted, including ones that no
        /// QbPtAcTypeEnum member names.
        /// </summary>
        private int _QbPtAccountTypeEnum;
        public int QbPtAccountTypeEnum
        {
            get { return _QbPtAccountTypeEnum; }
            set
            {
                _QbPtAccountTypeEnum = value; OnPropertyChanged(new PropertyChangedEventArgs("QbPtAccountTypeEnum"));
            }
        }


        /// <summary>
        /// Null and 0 both read back as ImsAcTypeEnum.NotSet through ImsAccountType, so code that
        /// must tell 'never set' from 'set to NotSet' has to read this field.
        /// </summary>
        private Nullable<int> _ImsAccountTypeEnum;
        public Nullable<int> ImsAccountTypeEnum
        {
            get { return _ImsAccountTypeEnum; }
            set
            {
                _ImsAccountTypeEnum = value; OnPropertyChanged(new PropertyChangedEventArgs("ImsAccountTypeEnum"));
            }
        }


        private byte _StatusInQbPt;
        public byte StatusInQbPt
        {
            get { return _StatusInQbPt; }
            set
            {
                _StatusInQbPt = value; OnPropertyChanged(new PropertyChangedEventArgs("StatusInQbPt"));
            }
        }


        private bool _IsMapped;
        public bool IsMapped
        {
            get { return _IsMapped; }
            set
            {
                _IsMapped = value; OnPropertyChanged(new PropertyChangedEventArgs("IsMapped"));
            }
        }


        private int _UpdateUserID;
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set
            {
                _UpdateUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }


        private DateTime _UpdateDateTime;
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            {
                _UpdateDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }


        private bool _Active;
        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }

        private ICollection<AccountingSplitEntry> _AccountingSplitEntries;
        /// <summary>
        /// Lazily replaced with an empty HashSet whenever the field is null, so the getter never
        /// returns null; the replacement raises no notification.
        /// </summary>
        public virtual ICollection<AccountingSplitEntry> AccountingSplitEntries
        {
            get
            {
                if (_AccountingSplitEntries == null)
                {
                    _AccountingSplitEntries = new HashSet<AccountingSplitEntry>();
                }
                return _AccountingSplitEntries;
            }
            set 
            { 
                _AccountingSplitEntries = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingSplitEntries"));
            }
        }

        #endregion


        #region methods

        /// <summary>
        /// Several names share one number; for example, INCOME and Income are both 1. Parsing
        /// either text yields the same value, while ToString on 1 picks one of the two names, and
        /// which one is not guaranteed.
        /// </summary>
        public enum QbPtAcTypeEnum
        {
            All = 0,
            INCOME=1,
            Income=1,
            BANK=2,
            Cash=2,
            Receivable=3,
            ACCOUNTSRECEIVABLE=3,
            OTHERCURRENTASSET=4,
            OtherCurrentAsset=4, 
            ACCOUNTSPAYABLE=5,
            Payable=5,
            OTHERCURRENTLIABILITY=6,
            OtherCurrentLiability=6,
            COSTOFGOODSSOLD=7,
            CostSales=7,
            Expense=8,
            OtherIncome=9,
            OtherExpense=10,

        }

        /// <summary>
        /// Members take implicit values from 0 (NotSet) up to 12 (UnappliedVendorDiscountAccount).
        /// ImsAccountTypeEnum stores these numbers, so inserting or reordering members would change
        /// the meaning of saved values.
        /// </summary>
        public enum ImsAcTypeEnum
        {
            NotSet,
            CustomerHouseAccount,
            GiftCardLiability,
            SpecialOrderLiability,
            LayawayLiability,
            SalesTaxPayable,
            WorkOrderLiability,
            IncomeAdjustmentForImbalncedEntry,
            COGSAdjustmentForImbalncedEntry,
            ParentAccount,
            BillAdjustmentForImbalncedEntry,
            EstimatedVendorLiabilityAccount,
            UnappliedVendorDiscountAccount
        }

        public QbPtAcTypeEnum QbPtAccountType
        {
            // Casts without validation: a stored 42 comes back as an enum value equal to 42 that
            // matches no member, and Enum.IsDefined is not consulted.
            get { return ((QbPtAcTypeEnum)(QbPtAccountTypeEnum)); }
            // Convert.ToInt32 gives the member's number, so assigning Cash stores 2, and reading
            // back returns the value that is also named BANK. Only the QbPtAccountTypeEnum
            // notification fires.
            set { QbPtAccountTypeEnum = Convert.ToInt32(value); }
        }


        public ImsAcTypeEnum ImsAccountType
        {
            get 
            {
                // A missing value falls back to NotSet; a stored number outside 0 to 12 is cast
                // through unchanged.
                if (ImsAccountTypeEnum.HasValue)
                {
                    return (ImsAcTypeEnum)ImsAccountTypeEnum.Value;
                }
                return ImsAcTypeEnum.NotSet;
            }
            set {
                // Always stores a number, so after any assignment ImsAccountTypeEnum is never null
                // again; assigning NotSet stores 0. This line raises the ImsAccountTypeEnum
                // notification, and the next line adds one for ImsAccountType.
                ImsAccountTypeEnum = Convert.ToInt32(value);
                OnPropertyChanged(new PropertyChangedEventArgs("ImsAccountType"));}
        }

        /// <summary>
        /// This will return the second half of the name i.e ACCOUNTSPAYABLE
        /// </summary>
        /// <returns>Qb Account name without first half.</returns>
        public string QbPtAccountNameCOAStyle
        {
            get
            {
                // Splits on every colon: 'Parent:Child' gives 'Child', but 'A:B:C' gives only 'B'
                // and drops later segments. A name with no colon, or an empty name, comes back
                // unchanged; a null name makes Split throw NullReferenceException.
                string[] accountNameArray = QbPtAccountName.Split(':');
                if (accountNameArray.Count() > 1)
                    return accountNameArray[1];
                else
                    return QbPtAccountName;
            }
        }
        #endregion

    }
}
