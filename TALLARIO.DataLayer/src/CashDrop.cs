/*
 * Holds one cash drop: an amount taken from a register drawer, tied to a company, a store and a
 * drawer assignment, plus the audit fields the other entities share. Every property setter stores
 * its value and then calls OnPropertyChanged. So any write raises PropertyChanged with the
 * property's name, even one that repeats the current value. No checks are made on the values, so a
 * zero or negative DropAmount is stored as given.
 */
using System;
using System.Data.SqlTypes;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class CashDrop : DataLayerBase, Interfaces.IStandardFields, Interfaces.ICompanyStore
    {
        private int _CashDropID;
        private int _CompanyID;
        private int _StoreID;
        private int _DrawerAssignmentID;
        private decimal _DropAmount;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private bool _Active;
        /// <summary>
        /// Starts as an empty string, so a new drop reports "" rather than null. The numeric fields
        /// start at zero, Active at false and UpdateDateTime at DateTime.MinValue until they are
        /// set.
        /// </summary>
        private string _UpdateMachineName = string.Empty;
        private DrawerAssignment _DrawerAssignment;

        public CashDrop()
        {
        }

        #region INotifyProeprtyChanged
        /// <summary>
        /// The new modifier makes this event hide any same-named member inherited from
        /// DataLayerBase. OnPropertyChanged therefore reaches only the handlers attached to this
        /// class's own event.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // With no handlers attached, the notification is skipped and the setter only stores
            // the value.
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
        #endregion INotifyProeprtyChanged
        #region Public Properties
        //Properties
        public int CashDropID
        {
            get { return _CashDropID; }
            set
            {
                _CashDropID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CashDropID"));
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
        /// DrawerAssignmentID and the DrawerAssignment navigation property below are held
        /// separately; setting one does not change the other in this class.
        /// </summary>
        public int DrawerAssignmentID
        {
            get { return _DrawerAssignmentID; }
            set
            {
                _DrawerAssignmentID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DrawerAssignmentID"));
            }
        }

        public decimal DropAmount
        {
            get { return _DropAmount; }
            set
            {
                _DropAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DropAmount"));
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

        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }

        /// <summary>
        /// Virtual so that Entity Framework can override it in a lazy-loading proxy; on a plain
        /// instance it stays null until assigned.
        /// </summary>
        public virtual DrawerAssignment DrawerAssignment
        {
            get { return _DrawerAssignment; }
            set
            {
                _DrawerAssignment = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DrawerAssignment"));
            }
        }

        #endregion Public Properties
    }
}
