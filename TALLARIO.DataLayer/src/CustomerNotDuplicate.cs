/*
 * Records one pair of customers by two customer IDs within a company and store, with two matching
 * Customer navigation properties, and raises PropertyChanged on every assignment so bound views
 * update. It holds no logic or validation. IDs and navigation objects are stored independently, so
 * setting CustomerID leaves Customer untouched and the reverse.
 */
using TALLARIO.DataLayer.Interfaces;
using System;
using System.ComponentModel;


namespace TALLARIO.DataLayer
{
    public class CustomerNotDuplicate : DataLayerBase, ICompanyStore, IStandardFields
    {
        private int _CustomerNotDuplicateID;
        private int _CompanyID;
        private int _StoreID;
        private int _CustomerID;
        /// <summary>
        /// Second customer of the pair; nothing here requires it to differ from CustomerID or puts
        /// the two IDs in order, so the same pair may be stored either way round.
        /// </summary>
        private int _Customer2ID;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        /// <summary>
        /// Starts as an empty string so reads return no null until a caller assigns one.
        /// </summary>
        private string _UpdateMachineName = String.Empty;
        private bool _Active;
        private Customer _Customer;
        private Customer _Customer1;

        public CustomerNotDuplicate()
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

        public int CustomerNotDuplicateID
        {
            get { return _CustomerNotDuplicateID; }
            set
            { _CustomerNotDuplicateID = value; OnPropertyChanged(new PropertyChangedEventArgs("CustomerNotDuplicateID")); }
        }
        /// <summary>
        /// CompanyID and StoreID both default to 0 until assigned.
        /// </summary>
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
        public int Customer2ID
        {
            get { return _Customer2ID; }
            set
            { _Customer2ID = value; OnPropertyChanged(new PropertyChangedEventArgs("Customer2ID")); }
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
        /// <summary>
        /// A plain flag that defaults to false; this class never checks it.
        /// </summary>
        public bool Active
        {
            get { return _Active; }
            set
            { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }
        /// <summary>
        /// Marked virtual, which lets Entity Framework substitute a proxy that loads the related
        /// customer on first access.
        /// </summary>
        public virtual Customer Customer
        {
            get { return _Customer; }
            set
            { _Customer = value; OnPropertyChanged(new PropertyChangedEventArgs("Customer")); }
        }
        /// <summary>
        /// Stored and raised the same way as Customer; assigning it does not touch Customer2ID.
        /// </summary>
        public virtual Customer Customer1
        {
            get { return _Customer1; }
            set
            { _Customer1 = value; OnPropertyChanged(new PropertyChangedEventArgs("Customer1")); }
        }
    }
}
