/*
 * Marks a date as closed for one company and store, with the usual audit fields and an Active
 * flag. It has no key field of its own, no navigation properties and no model conversion; each
 * setter stores the value and raises PropertyChanged by name.
 */
using System;
using System.Data.SqlTypes;
using System.ComponentModel;
namespace TALLARIO.DataLayer
{
    public class ClosedDay : DataLayerBase, Interfaces.IStandardFields, Interfaces.ICompanyStore
    {
        /// <summary>
        /// Defaults to false, so a newly built ClosedDay is inactive until Active is set.
        /// </summary>
        private bool _Active;
        private int _CompanyID;
        private int _StoreID;
        private DateTime _ClosedDate;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;

        public ClosedDay()
        {
        }

        #region INotifyProeprtyChanged
        /// <summary>
        /// new hides any inherited event of this name; OnPropertyChanged calls only the handlers
        /// attached here.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
        #endregion INotifyProeprtyChanged
        #region Public Properties
        //Properties
        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }

        public int CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }

        public int StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }

        /// <summary>
        /// The value is stored as given, time of day included. Nothing here truncates it to a date,
        /// so two entries for the same day with different times hold different values.
        /// </summary>
        public DateTime ClosedDate
        {
            get { return _ClosedDate; }
            set
            {
                _ClosedDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClosedDate"));
            }
        }

        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }

        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }
        #endregion Public Properties
    }
}
