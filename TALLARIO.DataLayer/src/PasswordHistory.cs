/*
 * Keeps one password hash an employee has used, with the time it was stored, so a new password can
 * be checked against the last ones used. Every setter stores its value and raises PropertyChanged
 * with the property's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class PasswordHistory : DataLayerBase, INotifyPropertyChanged
    {
        #region EntityFramework Code First Fields

        private int _PasswordHistoryID;
        private int _EmployeeID;
        private string _PasswordHashed = string.Empty;
        private DateTime _UpdateDateTime;
        private Employee _Employee;

        #endregion

        public PasswordHistory() { }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #region EntityFramework Code First Properties

        public int PasswordHistoryID
        {
            get { return _PasswordHistoryID; }
            set { _PasswordHistoryID = value; OnPropertyChanged(new PropertyChangedEventArgs("PasswordHistoryID")); }
        }
        public int EmployeeID
        {
            get { return _EmployeeID; }
            set { _EmployeeID = value; OnPropertyChanged(new PropertyChangedEventArgs("EmployeeID")); }
        }
        public string PasswordHashed
        {
            get { return _PasswordHashed; }
            set { _PasswordHashed = value; OnPropertyChanged(new PropertyChangedEventArgs("PasswordHashed")); }
        }
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set { _UpdateDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); }
        }
        public virtual Employee Employee
        {
            get { return _Employee; }
            set { _Employee = value; OnPropertyChanged(new PropertyChangedEventArgs("Employee")); }
        }

        #endregion
    }
}
