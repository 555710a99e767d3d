/*
 * Holds one staff note about a customer, tied to a company, store and customer by ID, with a type
 * code, a creation date and an optional expiration. Each setter stores the value as given and
 * raises PropertyChanged, so bound screens see every assignment. No validation or expiry logic
 * runs here, and the Customer and Employee navigation objects are kept apart from the ID fields.
 */
using System;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class CustomerNote : DataLayerBase
    {
        private int _CustomerNoteID;
        private int _CompanyID;
        private int _StoreID;
        private int _CustomerID;
        /// <summary>
        /// Type code stored as a short with no range check; it defaults to 0.
        /// </summary>
        private short _NoteType;
        /// <summary>
        /// DateCreated defaults to DateTime.MinValue until assigned; the constructor does not fill
        /// it.
        /// </summary>
        private DateTime _DateCreated;
        /// <summary>
        /// Defaults to an empty string; a caller can still assign null because the setter does not
        /// check.
        /// </summary>
        private string _Note = String.Empty;
        /// <summary>
        /// Nullable, so a note can have no expiration date; it stays null until set, and nothing
        /// here compares it with the current date.
        /// </summary>
        private DateTime? _ExpirationDate;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = String.Empty;

        private Customer _Customer;
        private Employee _Employee;

        public CustomerNote()
        {
        }
        /** PropertyChanged Delegate **/
        public event PropertyChangedEventHandler PropertyChanged;

        /** OnPropertyChanged Method **/
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)        // If the delegate has been assigned.....
            {
                PropertyChanged(this, e);        // Raise the event
            }
        }

        public int CustomerNoteID
        {
            get { return _CustomerNoteID; }
            set
            { _CustomerNoteID = value; OnPropertyChanged(new PropertyChangedEventArgs("CustomerNoteID")); }
        }
        public int CompanyID
        {
            get { return _CompanyID; }
            set
            { _CompanyID = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); }
        }
        public int StoreID
        {
            get { return _StoreID; }
            set
            { _StoreID = value; OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); }
        }
        public int CustomerID
        {
            get { return _CustomerID; }
            set
            { _CustomerID = value; OnPropertyChanged(new PropertyChangedEventArgs("CustomerID")); }
        }
        public short NoteType
        {
            get { return _NoteType; }
            set
            { _NoteType = value; OnPropertyChanged(new PropertyChangedEventArgs("NoteType")); }
        }
        public DateTime DateCreated
        {
            get { return _DateCreated; }
            set
            { _DateCreated = value; OnPropertyChanged(new PropertyChangedEventArgs("DateCreated")); }
        }
        public string Note
        {
            get { return _Note; }
            set
            { _Note = value; OnPropertyChanged(new PropertyChangedEventArgs("Note")); }
        }
        public DateTime? ExpirationDate
        {
            get { return _ExpirationDate; }
            set
            { _ExpirationDate = value; OnPropertyChanged(new PropertyChangedEventArgs("ExpirationDate")); }
        }
        /// <summary>
        /// UpdateUserID, UpdateDateTime and UpdateMachineName are only stored; nothing in this
        /// class fills them when other fields change.
        /// </summary>
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set
            { _UpdateUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); }
        }
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            { _UpdateDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); }
        }
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set
            { _UpdateMachineName = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); }
        }
        /// <summary>
        /// Virtual navigation property, letting Entity Framework supply a lazy-loading proxy;
        /// assigning it does not change CustomerID.
        /// </summary>
        public virtual Customer Customer
        { get { return _Customer; } set { _Customer = value; OnPropertyChanged(new PropertyChangedEventArgs("Customer")); } }
        /// <summary>
        /// Holds the related employee object only; this class keeps no separate employee ID beside
        /// it.
        /// </summary>
        public virtual Employee Employee
        { get { return _Employee; } set { _Employee = value; OnPropertyChanged(new PropertyChangedEventArgs("Employee")); } }

    }
}
