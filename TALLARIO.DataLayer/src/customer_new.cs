/*
 * Holds one customer row in a flat shape: name parts, birth date, salesperson, tax and other
 * identifiers, up to three identity documents each with a number, source and expiration, and a
 * nullable 64-bit id_new. Every setter stores the value as given and raises PropertyChanged, so
 * bound grids see each assignment, even a repeat of the same value. No validation, trimming or
 * cross-field rule runs here. Unlike CustomerImage it exposes no IDataErrorInfo, so any checks on
 * a row happen outside this object.
 */
using System;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class customer_new : DataLayerBase
    {
        /// <summary>
        /// CustomerID, CompanyID and StoreID default to 0 until assigned; this class keeps no
        /// Customer navigation object for them.
        /// </summary>
        private int _CustomerID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// Every string field starts as an empty string, so a fresh row reads as blanks rather than
        /// null; the setters still accept null.
        /// </summary>
        private string _Prefix = String.Empty;
        private string _LastName = String.Empty;
        private string _FirstName = String.Empty;
        private string _MiddleName = String.Empty;
        private string _CompanyName = String.Empty;
        private string _Suffix = String.Empty;
        /// <summary>
        /// Nullable, so a missing birth date stays null rather than becoming DateTime.MinValue.
        /// </summary>
        private DateTime? _DateOfBirth;
        /// <summary>
        /// Stored as an int, not an Employee object; no lookup is done here.
        /// </summary>
        private int _SalesPerson;
        private string _TaxID = String.Empty;
        private string _AliasID = String.Empty;
        private string _FFL = String.Empty;
        /// <summary>
        /// The primary, secondary and tertiary ID groups each pair a number string and a source
        /// string with a nullable expiration; the three groups are independent, and nothing checks
        /// that a number has a source.
        /// </summary>
        private string _PrimaryIDNumber = String.Empty;
        private string _PrimaryIDSource = String.Empty;
        private string _SecondaryIDNumber = String.Empty;
        private string _SecondaryIDSource = String.Empty;
        private string _Note = String.Empty;
        private string _QbPtID = String.Empty;
        private int _UpdateUserID;
        /// <summary>
        /// UpdateUserID, UpdateDateTime and UpdateMachineName are only stored; nothing here stamps
        /// them, and UpdateDateTime defaults to DateTime.MinValue.
        /// </summary>
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = String.Empty;
        /// <summary>
        /// Defaults to false, so a row built with the parameterless constructor reads as inactive
        /// until Active is set.
        /// </summary>
        private bool _Active;
        /// <summary>
        /// Expiration dates are nullable, so an ID with no known expiry stays null; no comparison
        /// with today is made here.
        /// </summary>
        private DateTime? _PrimaryIDExpiration;
        private DateTime? _SecondaryIDExpiration;
        private string _TertiaryIDNumber = String.Empty;
        private string _TertiaryIDSource = String.Empty;
        private DateTime? _TertiaryIDExpiration;
        /// <summary>
        /// Int64? rather than int like CustomerID, so it can hold values beyond the int range or no
        /// value at all; it defaults to null.
        /// </summary>
        private Int64? _id_new;

        /// <summary>
        /// The parameterless constructor leaves every field at its initializer or default, which is
        /// what Entity Framework needs to materialise rows.
        /// </summary>
        public customer_new()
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

        /// <summary>
        /// Each property raises PropertyChanged with its own name as a string literal, so renaming
        /// a property without changing the literal would break bindings that listen for it.
        /// </summary>
        public int CustomerID
        {
            get { return _CustomerID; }
            set
            { _CustomerID = value; OnPropertyChanged(new PropertyChangedEventArgs("CustomerID")); }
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
        public string Prefix
        {
            get { return _Prefix; }
            set
            { _Prefix = value; OnPropertyChanged(new PropertyChangedEventArgs("Prefix")); }
        }
        /// <summary>
        /// LastName, FirstName, MiddleName, Prefix, Suffix and CompanyName are separate strings; no
        /// combined display name is built here.
        /// </summary>
        public string LastName
        {
            get { return _LastName; }
            set
            { _LastName = value; OnPropertyChanged(new PropertyChangedEventArgs("LastName")); }
        }
        public string FirstName
        {
            get { return _FirstName; }
            set
            { _FirstName = value; OnPropertyChanged(new PropertyChangedEventArgs("FirstName")); }
        }
        public string MiddleName
        {
            get { return _MiddleName; }
            set
            { _MiddleName = value; OnPropertyChanged(new PropertyChangedEventArgs("MiddleName")); }
        }
        public string CompanyName
        {
            get { return _CompanyName; }
            set
            { _CompanyName = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyName")); }
        }
        public string Suffix
        {
            get { return _Suffix; }
            set
            { _Suffix = value; OnPropertyChanged(new PropertyChangedEventArgs("Suffix")); }
        }
        public DateTime? DateOfBirth
        {
            get { return _DateOfBirth; }
            set
            { _DateOfBirth = value; OnPropertyChanged(new PropertyChangedEventArgs("DateOfBirth")); }
        }
        public int SalesPerson
        {
            get { return _SalesPerson; }
            set
            { _SalesPerson = value; OnPropertyChanged(new PropertyChangedEventArgs("SalesPerson")); }
        }
        public string TaxID
        {
            get { return _TaxID; }
            set
            { _TaxID = value; OnPropertyChanged(new PropertyChangedEventArgs("TaxID")); }
        }
        public string AliasID
        {
            get { return _AliasID; }
            set
            { _AliasID = value; OnPropertyChanged(new PropertyChangedEventArgs("AliasID")); }
        }
        public string FFL
        {
            get { return _FFL; }
            set
            { _FFL = value; OnPropertyChanged(new PropertyChangedEventArgs("FFL")); }
        }
        public string PrimaryIDNumber
        {
            get { return _PrimaryIDNumber; }
            set
            { _PrimaryIDNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("PrimaryIDNumber")); }
        }
        public string PrimaryIDSource
        {
            get { return _PrimaryIDSource; }
            set
            { _PrimaryIDSource = value; OnPropertyChanged(new PropertyChangedEventArgs("PrimaryIDSource")); }
        }
        public string SecondaryIDNumber
        {
            get { return _SecondaryIDNumber; }
            set
            { _SecondaryIDNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("SecondaryIDNumber")); }
        }
        public string SecondaryIDSource
        {
            get { return _SecondaryIDSource; }
            set
            { _SecondaryIDSource = value; OnPropertyChanged(new PropertyChangedEventArgs("SecondaryIDSource")); }
        }
        public string Note
        {
            get { return _Note; }
            set
            { _Note = value; OnPropertyChanged(new PropertyChangedEventArgs("Note")); }
        }
        /// <summary>
        /// A free string stored as given, like the other identifier fields.
        /// </summary>
        public string QbPtID
        {
            get { return _QbPtID; }
            set
            { _QbPtID = value; OnPropertyChanged(new PropertyChangedEventArgs("QbPtID")); }
        }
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
        public bool Active
        {
            get { return _Active; }
            set
            { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }
        public DateTime? PrimaryIDExpiration
        {
            get { return _PrimaryIDExpiration; }
            set
            { _PrimaryIDExpiration = value; OnPropertyChanged(new PropertyChangedEventArgs("PrimaryIDExpiration")); }
        }
        public DateTime? SecondaryIDExpiration
        {
            get { return _SecondaryIDExpiration; }
            set
            { _SecondaryIDExpiration = value; OnPropertyChanged(new PropertyChangedEventArgs("SecondaryIDExpiration")); }
        }
        public string TertiaryIDNumber
        {
            get { return _TertiaryIDNumber; }
            set
            { _TertiaryIDNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("TertiaryIDNumber")); }
        }
        public string TertiaryIDSource
        {
            get { return _TertiaryIDSource; }
            set
            { _TertiaryIDSource = value; OnPropertyChanged(new PropertyChangedEventArgs("TertiaryIDSource")); }
        }
        public DateTime? TertiaryIDExpiration
        {
            get { return _TertiaryIDExpiration; }
            set
            { _TertiaryIDExpiration = value; OnPropertyChanged(new PropertyChangedEventArgs("TertiaryIDExpiration")); }
        }
        /// <summary>
        /// The name raised in PropertyChanged matches the lower-case member name, so bindings must
        /// use id_new exactly.
        /// </summary>
        public Int64? id_new
        {
            get { return _id_new; }
            set
            { _id_new = value; OnPropertyChanged(new PropertyChangedEventArgs("id_new")); }
        }


    }
}
