/*
 * Keeps one free-text note attached to a firearm transaction, together with the usual audit
 * fields. Every setter stores its value and then raises PropertyChanged with the property's name.
 * The note reaches its parent through CompanyID, StoreID and TransactionNumber, and also through a
 * FirearmTransaction reference that is assigned on its own.
 */
using TALLARIO.DataLayer.Interfaces;
using System;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Only FirearmTransactionNoteID is marked as the key, so one transaction can hold any number
    /// of notes.
    /// </summary>
    public class FirearmTransactionNote : DataLayerBase, IStandardFields, ICompanyStore
    {
        public FirearmTransactionNote()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check skips raising when no handler is attached, because invoking a null event
        /// would throw.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, e);
            }
        }

        private long _FirearmTransactionNoteID;

        /// <summary>
        /// PK
        /// </summary>
        public long FirearmTransactionNoteID
        {
            get
            {
                return _FirearmTransactionNoteID;
            }
            set
            {
                _FirearmTransactionNoteID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirearmTransactionNoteID"));
            }
        }

        private int _CompanyID;

        public int CompanyID
        {
            get
            {
                return _CompanyID;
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
                return _StoreID;
            }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }

        private long _TransactionNumber;

        /// <summary>
        /// This value is not taken from the FirearmTransaction reference. Both must be set for the
        /// row and its reference to agree.
        /// </summary>
        public long TransactionNumber
        {
            get
            {
                return _TransactionNumber;
            }
            set
            {
                _TransactionNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionNumber"));
            }
        }

        private String _TransactionNote = String.Empty;

        /// <summary>
        /// Variable char(1000)
        /// </summary>
        public String TransactionNote
        {
            // Starts as "" and accepts null. The length in the comment is not checked by this
            // setter.
            get
            {
                return _TransactionNote;
            }
            set
            {
                _TransactionNote = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionNote"));
            }
        }

        private int _UpdateUserID;

        public int UpdateUserID
        {
            get
            {
                return _UpdateUserID;
            }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }

        private DateTime _UpdateDateTime;

        /// <summary>
        /// smalldatetime(16)
        /// </summary>
        public DateTime UpdateDateTime
        {
            // If the column is smalldatetime as noted, the default(DateTime) a new note starts
            // with is outside its range, so this needs a real value before the note is saved.
            get
            {
                return _UpdateDateTime;
            }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }

        private String _UpdateMachineName = String.Empty;

        /// <summary>
        /// Variable char(20)
        /// </summary>
        public String UpdateMachineName
        {
            get
            {
                return _UpdateMachineName;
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
                return _Active;
            }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }

        private FirearmTransaction _FirearmTransaction;
        /// <summary>
        /// Parent FirearmTransaction pointed to by [FirearmTransactionNote].([CompanyID], [StoreID], [TransactionNumber]) -> [FirearmTransaction].([CompanyID], [StoreID], [TransactionNumber])
        /// </summary>
        public virtual FirearmTransaction FirearmTransaction
        {
            // Assigning the parent here does not add the note to the parent's
            // FirearmTransactionNotes collection and does not copy any key values.
            get
            {
                return _FirearmTransaction;
            }
            set
            {
                _FirearmTransaction = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirearmTransaction"));
            }
        }
    }
}
