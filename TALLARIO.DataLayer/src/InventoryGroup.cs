/*
 * Describes a stock-taking group for one company store: its name, creation audit values, last
 * count submission and completion flag, together with its filters and products. Both child
 * collections are created empty on first read, and every setter raises PropertyChanged on each
 * assignment. There are two Employee navigations, Employee and Employee1. CreatedEmployee and
 * LastCountSubmitEmployee are readable aliases that pass straight through to them, so any change
 * is reported under the underlying names.
 */
using System.ComponentModel;
using AxisBaseEntityModel;
using System;
using System.Collections.Generic;

namespace TALLARIO.DataLayer
{
    public class InventoryGroup : DataLayerBase, IEntityAuditCreate
    {
        public InventoryGroup()
        {
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for subscribers and does nothing when none are attached.
        /// </summary>
        private void OnPropertyChanged(global::System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null) 
            {
                this.PropertyChanged(this, e);
            }
        }

        private int _InventoryGroupID;

        public int InventoryGroupID
        {
            get
            {
                return this._InventoryGroupID;
            }

            set
            {
                this._InventoryGroupID = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("InventoryGroupID"));
            }
        }

        /// <summary>
        /// A single id covering company and store, unlike the separate CompanyID and StoreID that
        /// InventoryCount uses.
        /// </summary>
        private int _CompanyStoreId;

        public int CompanyStoreId
        {
            get
            {
                return this._CompanyStoreId;
            }

            set
            {
                this._CompanyStoreId = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("CompanyStoreId"));
            }
        }

        private string _GroupName = string.Empty;

        public string GroupName
        {
            get
            {
                return this._GroupName;
            }

            set
            {
                this._GroupName = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("GroupName"));
            }
        }

        /// <summary>
        /// Both last-submission fields are nullable, so a group with no recorded submission can
        /// hold null for both the date and the employee.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _LastCountSubmitDate;

        public global::System.Nullable<global::System.DateTime> LastCountSubmitDate
        {
            get
            {
                return this._LastCountSubmitDate;
            }

            set
            {
                this._LastCountSubmitDate = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("LastCountSubmitDate"));
            }
        }

        private global::System.Nullable<int> _LastCountSubmitEmployeeId;

        public global::System.Nullable<int> LastCountSubmitEmployeeId
        {
            get
            {
                return this._LastCountSubmitEmployeeId;
            }

            set
            {
                this._LastCountSubmitEmployeeId = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("LastCountSubmitEmployeeId"));
            }
        }

        private bool _IsStockTakingComplete;

        public bool IsStockTakingComplete
        {
            get
            {
                return this._IsStockTakingComplete;
            }

            set
            {
                this._IsStockTakingComplete = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("IsStockTakingComplete"));
            }
        }

        /// <summary>
        /// CreatedDate, CreatedEmployeeId and CreatedMachine are the create-audit values.
        /// CreatedDate is a plain DateTime and reads DateTime.MinValue until assigned, while
        /// CreatedMachine starts as an empty string.
        /// </summary>
        private global::System.DateTime _CreatedDate;

        public global::System.DateTime CreatedDate
        {
            get
            {
                return this._CreatedDate;
            }

            set
            {
                this._CreatedDate = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("CreatedDate"));
            }
        }

        private int _CreatedEmployeeId;

        public int CreatedEmployeeId
        {
            get
            {
                return this._CreatedEmployeeId;
            }

            set
            {
                this._CreatedEmployeeId = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("CreatedEmployeeId"));
            }
        }

        private string _CreatedMachine = string.Empty;

        public string CreatedMachine
        {
            get
            {
                return this._CreatedMachine;
            }

            set
            {
                this._CreatedMachine = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("CreatedMachine"));
            }
        }

        private Employee _Employee;

        public virtual Employee Employee
        {
            get
            {
                return this._Employee;
            }

            set
            {
                this._Employee = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("Employee"));
            }
        }

        private Employee _Employee1;

        public virtual Employee Employee1
        {
            get
            {
                return this._Employee1;
            }

            set
            {
                this._Employee1 = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("Employee1"));
            }
        }

        private ICollection<InventoryGroupFilter> _InventoryGroupFilters;

        /// <summary>
        /// Lazily created as an empty HashSet, so a read never returns null. Assigning null makes
        /// the next read create a fresh empty set, and only the setter raises PropertyChanged.
        /// </summary>
        public virtual ICollection<InventoryGroupFilter> InventoryGroupFilters
        {
            get
            {
                if (this._InventoryGroupFilters == null)
                {
                    this._InventoryGroupFilters = new global::System.Collections.Generic.HashSet<InventoryGroupFilter>();
                }

                return this._InventoryGroupFilters;
            }

            set
            {
                this._InventoryGroupFilters = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("InventoryGroupFilters"));
            }
        }

        private ICollection<InventoryGroupProduct> _InventoryGroupProducts;

        /// <summary>
        /// Follows the same lazy empty-set rule as InventoryGroupFilters.
        /// </summary>
        public virtual ICollection<InventoryGroupProduct> InventoryGroupProducts
        {
            get
            {
                if (this._InventoryGroupProducts == null)
                {
                    this._InventoryGroupProducts = new global::System.Collections.Generic.HashSet<InventoryGroupProduct>();
                }

                return this._InventoryGroupProducts;
            }

            set
            {
                this._InventoryGroupProducts = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("InventoryGroupProducts"));
            }
        }

        /// <summary>
        /// An alias for Employee1: reads and writes go through Employee1's setter, so the change is
        /// announced as "Employee1", not "LastCountSubmitEmployee". A binding to this alias name
        /// therefore receives no update event.
        /// </summary>
        public Employee LastCountSubmitEmployee
        {
            get { return this.Employee1; }
            set { this.Employee1 = value; }
        }

        /// <summary>
        /// An alias for Employee with the same rule: assignments announce "Employee", not
        /// "CreatedEmployee".
        /// </summary>
        public Employee CreatedEmployee
        {
            get { return this.Employee; }
            set { this.Employee = value; }
        }
    }
}
