/*
 * Holds one use of a gift card: the sale, redemption, adjustment, return or reload that changed it,
 * the transaction it belongs to, the amount and the customer's name. Every setter stores its value
 * and raises PropertyChanged with the property's name.
 */
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// TransactionType holds the type code (1 sale, 2 redemption, 3 adjustment increase, 4 return, 5
    /// and 6 reloads).
    /// </summary>
    public class GiftCardTransaction : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region EntityFramework Code First Fields

        /// <summary>
        /// Keys each use of a card. GiftCardID ties it to a card and TransactionID to the wider
        /// transaction, both as long values.
        /// </summary>
        private long _GiftCardTransactionID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// Held alongside the GiftCard navigation, and each setter stores only its own field.
        /// Changing GiftCardID leaves GiftCard pointing at the old card until that is set too.
        /// </summary>
        private long _GiftCardID;
        /// <summary>
        /// Only the ID is kept for the owning transaction; this class has no navigation property
        /// for it.
        /// </summary>
        private long _TransactionID;
        /// <summary>
        /// The setter takes any byte from 0 to 255. Nothing here confines it to the codes in the
        /// class summary, so a value of 7 is stored and read back as 7.
        /// </summary>
        private byte _TransactionType;
        /// <summary>
        /// Kept separate from UpdateDateTime, and this class fills in neither. A new object holds
        /// DateTime.MinValue in both until they are set.
        /// </summary>
        private DateTime _TransactionDateTime;
        /// <summary>
        /// No sign is enforced, and nothing in this class applies the amount to
        /// GiftCard.CurrentBalance. When a use of 10.00 is recorded here, the card's balance
        /// changes only if a caller updates it as well.
        /// </summary>
        private decimal _Amount;
        /// <summary>
        /// FirstName and LastName start as empty strings, so an unnamed use reads "" rather than
        /// null unless null is assigned.
        /// </summary>
        private string _FirstName = string.Empty;
        private string _LastName = string.Empty;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        /// <summary>
        /// Defaults to false, so a new record reads as inactive until Active is set.
        /// </summary>
        private bool _Active;
        private GiftCard _GiftCard;

        #endregion

        /// <summary>
        /// Builds an empty record and takes no arguments. Callers fill in IDs, type, amount and
        /// audit values one property at a time, and each assignment raises its own event.
        /// </summary>
        public GiftCardTransaction() { }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #region EntityFramework Code First Properties

        public long GiftCardTransactionID
        {
            get { return _GiftCardTransactionID; }
            set { _GiftCardTransactionID = value; OnPropertyChanged(new PropertyChangedEventArgs("GiftCardTransactionID")); }
        }
        public int CompanyID
        {
            get { return _CompanyID; }
            set { _CompanyID = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); }
        }
        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); }
        }
        public long GiftCardID
        {
            get { return _GiftCardID; }
            set { _GiftCardID = value; OnPropertyChanged(new PropertyChangedEventArgs("GiftCardID")); }
        }
        public long TransactionID
        {
            get { return _TransactionID; }
            set { _TransactionID = value; OnPropertyChanged(new PropertyChangedEventArgs("TransactionID")); }
        }
        public byte TransactionType
        {
            get { return _TransactionType; }
            set { _TransactionType = value; OnPropertyChanged(new PropertyChangedEventArgs("TransactionType")); }
        }
        public DateTime TransactionDateTime
        {
            get { return _TransactionDateTime; }
            set { _TransactionDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("TransactionDateTime")); }
        }
        public decimal Amount
        {
            get { return _Amount; }
            set { _Amount = value; OnPropertyChanged(new PropertyChangedEventArgs("Amount")); }
        }
        public string FirstName
        {
            get { return _FirstName; }
            set { _FirstName = value; OnPropertyChanged(new PropertyChangedEventArgs("FirstName")); }
        }
        public string LastName
        {
            get { return _LastName; }
            set { _LastName = value; OnPropertyChanged(new PropertyChangedEventArgs("LastName")); }
        }
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set { _UpdateUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); }
        }
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set { _UpdateDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); }
        }
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set { _UpdateMachineName = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); }
        }
        public bool Active
        {
            get { return _Active; }
            set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }
        public virtual GiftCard GiftCard
        {
            get { return _GiftCard; }
            // Setting the navigation does not copy the card's GiftCardID into GiftCardID; both are
            // kept as assigned.
            set { _GiftCard = value; OnPropertyChanged(new PropertyChangedEventArgs("GiftCard")); }
        }

        #endregion
    }
}
