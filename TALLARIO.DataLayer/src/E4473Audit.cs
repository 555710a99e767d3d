/*
 * Records one change to an E4473 as a single row: the column touched, its old and new values as
 * text, and a reason. Each row is stamped with the updating user, time and machine and scoped by
 * company and store. Unlike the attachment and review records it has no IDataErrorInfo validation,
 * so nothing here rejects empty or missing values. Each setter stores its value and raises
 * PropertyChanged with the matching name.
 */
using System;
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    public class E4473Audit : DataLayerBase, IStandardFields, ICompanyStore
    {
        #region Constructors

        public E4473Audit()
        {

        }

        #endregion

        #region Raise Property Changed

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Invokes subscribers only when some are attached; setters call it after every assignment,
        /// changed or not.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #endregion

        #region Database Mapped Public Properties

        private long _E4473AuditId;
        /// <summary>
        /// E4473AuditId
        /// </summary>
        public long E4473AuditId
        {
            get { return _E4473AuditId; }
            set { _E4473AuditId = value; OnPropertyChanged(new PropertyChangedEventArgs("E4473AuditId")); }
        }

        private long _E4473ID;
        /// <summary>
        /// E4473ID
        /// </summary>
        public long E4473ID
        {
            get { return _E4473ID; }
            set { _E4473ID = value; OnPropertyChanged(new PropertyChangedEventArgs("E4473ID")); }
        }

        /// <summary>
        /// Holds a column name as free text; nothing here checks that it names a real E4473 column.
        /// </summary>
        private string _ColumnName = string.Empty;
        /// <summary>
        /// ColumnName - Unicode
        /// </summary>
        public string ColumnName
        {
            get { return _ColumnName; }
            set { _ColumnName = value; OnPropertyChanged(new PropertyChangedEventArgs("ColumnName")); }
        }

        /// <summary>
        /// Old and new values are stored as strings whatever the column's type, so the caller must
        /// turn numbers and dates into text before assigning. Both start as empty strings rather
        /// than null.
        /// </summary>
        private string _OldValue = string.Empty;
        /// <summary>
        /// OldValue - Unicode
        /// </summary>
        public string OldValue
        {
            get { return _OldValue; }
            set { _OldValue = value; OnPropertyChanged(new PropertyChangedEventArgs("OldValue")); }
        }

        private string _NewValue = string.Empty;
        /// <summary>
        /// NewValue - Unicode
        /// </summary>
        public string NewValue
        {
            get { return _NewValue; }
            set { _NewValue = value; OnPropertyChanged(new PropertyChangedEventArgs("NewValue")); }
        }

        /// <summary>
        /// The reason text defaults to empty and is not required by anything in this class.
        /// </summary>
        private string _Reason = string.Empty;
        /// <summary>
        /// Reason - Unicode
        /// </summary>
        public string Reason
        {
            get { return _Reason; }
            set { _Reason = value; OnPropertyChanged(new PropertyChangedEventArgs("Reason")); }
        }

        private int _UpdateUserID;
        /// <summary>
        /// UpdateUserID
        /// </summary>
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set { _UpdateUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); }
        }

        /// <summary>
        /// Defaults to DateTime.MinValue until assigned; nothing in this class stamps it
        /// automatically.
        /// </summary>
        private DateTime _UpdateDateTime;
        /// <summary>
        /// UpdateDateTime
        /// </summary>
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set { _UpdateDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); }
        }

        private string _UpdateMachineName = string.Empty;
        /// <summary>
        /// UpdateMachineName - Unicode
        /// </summary>
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set { _UpdateMachineName = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); }
        }

        /// <summary>
        /// A plain flag; nothing here filters on it or acts on it.
        /// </summary>
        private bool _Active;
        /// <summary>
        /// Active
        /// </summary>
        public bool Active
        {
            get { return _Active; }
            set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }

        private int _CompanyID;
        /// <summary>
        /// CompanyID - Key Field
        /// </summary>
        public int CompanyID
        {
            get { return _CompanyID; }
            set { _CompanyID = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); }
        }

        private int _StoreID;
        /// <summary>
        /// StoreID - Key Field
        /// </summary>
        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); }
        }


        #endregion

        #region Reference Public Properties

        /// <summary>
        /// Virtual so Entity Framework proxies can load the parent E4473 lazily. Setting it does
        /// not change E4473ID, and setting E4473ID does not change it.
        /// </summary>
        private E4473 _E4473;
        /// <summary>
        /// E4473 - Reference to E4473
        /// </summary>
        public virtual E4473 E4473
        {
            get { return _E4473; }
            set { _E4473 = value; OnPropertyChanged(new PropertyChangedEventArgs("E4473")); }
        }


        #endregion
    }
}
