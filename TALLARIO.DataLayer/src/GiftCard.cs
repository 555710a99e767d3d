/*
 * Holds one gift card of a company store: its number and current balance. Every setter stores its
 * value and raises PropertyChanged with the property's name; the card's transactions are reached
 * through a navigation collection created empty on first read.
 */
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// CompanyID and StoreID sit beside GiftCardID. The audit fields UpdateUserID, UpdateDateTime,
    /// UpdateMachineName and Active are plain stored values that no setter stamps, so whoever
    /// changes a card sets them itself.
    /// </summary>
    public class GiftCard : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region EntityFramework Code First Fields

        private long _GiftCardID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// Starts as an empty string rather than null, so a new card reads "" until a number is
        /// set. The setter itself takes null or any text unchecked.
        /// </summary>
        private string _GiftCardNumber = string.Empty;
        /// <summary>
        /// Stored as given with no sign or range check. Nothing in this class sums
        /// GiftCardTransactions into it, so the balance and the transaction list change only when
        /// each is updated on its own.
        /// </summary>
        private decimal _CurrentBalance;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        /// <summary>
        /// Defaults to false, so a freshly constructed card reads as inactive until Active is set
        /// to true.
        /// </summary>
        private bool _Active;
        private ICollection<GiftCardTransaction> _GiftCardTransactions;
        private ICollection<ExternalGiftCard> _ExternalGiftCards;

        #endregion

        /// <summary>
        /// Leaves every field at its initializer or default: numbers are zero, strings are empty,
        /// UpdateDateTime is DateTime.MinValue and collections stay null until first read.
        /// </summary>
        public GiftCard() { }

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

        public long GiftCardID
        {
            get { return _GiftCardID; }
            set { _GiftCardID = value; OnPropertyChanged(new PropertyChangedEventArgs("GiftCardID")); }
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
        public string GiftCardNumber
        {
            get { return _GiftCardNumber; }
            set { _GiftCardNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("GiftCardNumber")); }
        }
        public decimal CurrentBalance
        {
            get { return _CurrentBalance; }
            // Raises CurrentBalance even when the new amount equals the old one, so a handler may
            // run on every assignment.
            set { _CurrentBalance = value; OnPropertyChanged(new PropertyChangedEventArgs("CurrentBalance")); }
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
        public virtual ICollection<GiftCardTransaction> GiftCardTransactions
        {
            get
            {
                if (_GiftCardTransactions == null)
                {
                    // The getter stores this set without raising PropertyChanged, and items added
                    // later also raise nothing on the card itself.
                    _GiftCardTransactions = new HashSet<GiftCardTransaction>();
                }
                return _GiftCardTransactions;
            }
            set { _GiftCardTransactions = value; OnPropertyChanged(new PropertyChangedEventArgs("GiftCardTransactions")); }
        }
        public virtual ICollection<ExternalGiftCard> ExternalGiftCards
        {
            get
            {
                if (_ExternalGiftCards == null)
                {
                    _ExternalGiftCards = new HashSet<ExternalGiftCard>();
                }
                return _ExternalGiftCards;
            }
            // Assigning null is accepted. The next read of ExternalGiftCards swaps in a new empty
            // set, so the getter never hands back null.
            set { _ExternalGiftCards = value; OnPropertyChanged(new PropertyChangedEventArgs("ExternalGiftCards")); }
        }

        #endregion
    }
}
