/*
 * Holds one saved report layout for an employee within a company and store, kept as three strings:
 * XAMLName, CustomName and CustomXML. Setters store values as given and raise PropertyChanged, so
 * bound screens refresh on every assignment. The XML is never parsed or checked here, so any text
 * is stored and returned unchanged.
 */
using TALLARIO.DataLayer.Interfaces;
using System;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class CustomReport : DataLayerBase, ICompanyStore, IStandardFields
    {
        private int _CustomReportID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// EmployeeID and the Employee navigation are set separately; assigning one does not update
        /// the other.
        /// </summary>
        private int _EmployeeID;
        /// <summary>
        /// All three report strings default to empty, so a new layout reads as blanks, not null.
        /// </summary>
        private string _XAMLName = String.Empty;
        private string _CustomName = String.Empty;
        /// <summary>
        /// Held whole as one string; nothing here splits, parses or checks it.
        /// </summary>
        private string _CustomXML = String.Empty;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        /// <summary>
        /// The update fields are only stored; nothing here stamps the user, time or machine name.
        /// </summary>
        private string _UpdateMachineName = String.Empty;
        /// <summary>
        /// Defaults to false until assigned; nothing in this class filters on it.
        /// </summary>
        private bool _Active;

        private Employee _Employee;

        public CustomReport()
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

        public int CustomReportID
        {
            get { return _CustomReportID; }
            set
            { _CustomReportID = value; OnPropertyChanged(new PropertyChangedEventArgs("CustomReportID")); }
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
        /// <summary>
        /// Behaves the same as the other properties: it stores the value, then raises
        /// PropertyChanged.
        /// </summary>
        public int EmployeeID
        { 
            get { return _EmployeeID; } 
            set { _EmployeeID = value; OnPropertyChanged(new PropertyChangedEventArgs("EmployeeID")); } 
        }
        public string XAMLName
        {
            get { return _XAMLName; }
            set
            { _XAMLName = value; OnPropertyChanged(new PropertyChangedEventArgs("XAMLName")); }
        }
        public string CustomName
        {
            get { return _CustomName; }
            set
            { _CustomName = value; OnPropertyChanged(new PropertyChangedEventArgs("CustomName")); }
        }
        public string CustomXML
        {
            get { return _CustomXML; }
            set
            { _CustomXML = value; OnPropertyChanged(new PropertyChangedEventArgs("CustomXML")); }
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
        /// <summary>
        /// Virtual so Entity Framework can supply a lazy-loading proxy for the related employee.
        /// </summary>
        public virtual Employee Employee
        { get { return _Employee; } set { _Employee = value; OnPropertyChanged(new PropertyChangedEventArgs("Employee")); } }

    }
}
