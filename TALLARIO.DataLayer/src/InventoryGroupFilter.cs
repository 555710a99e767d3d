/*
 * Stores one filter row that belongs to an inventory group, plus create-audit fields. The row
 * holds optional keys for an attribute, descriptor, manufacturer, department and item, each paired
 * with a navigation property of the matching type. All five keys are nullable, so a row can set
 * any subset of them. This class neither requires any key to be set nor checks that a key and its
 * navigation agree. Every mapped setter raises PropertyChanged on each assignment, while
 * CreatedProcessId holds no state at all.
 */
using System.ComponentModel;
using AxisBaseEntityModel;
using System;

namespace TALLARIO.DataLayer
{
    public class InventoryGroupFilter : DataLayerBase, IEntityAuditCreate
    {
        public InventoryGroupFilter()
        {
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies subscribers with the given args; with no subscribers, nothing is called.
        /// </summary>
        private void OnPropertyChanged(global::System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null) 
            {
                this.PropertyChanged(this, e);
            }
        }

        private int _InventoryGroupFilterID;

        public int InventoryGroupFilterID
        {
            get
            {
                return this._InventoryGroupFilterID;
            }

            set
            {
                this._InventoryGroupFilterID = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("InventoryGroupFilterID"));
            }
        }

        /// <summary>
        /// The key of the owning group. The InventoryGroup navigation below is set independently,
        /// so assigning one does not change the other.
        /// </summary>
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
        /// Null means this row sets no attribute. DescriptorID, ManufacturerID, DepartmentID and
        /// ItemID follow the same convention.
        /// </summary>
        private global::System.Nullable<int> _AttributeID;

        public global::System.Nullable<int> AttributeID
        {
            get
            {
                return this._AttributeID;
            }

            set
            {
                this._AttributeID = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("AttributeID"));
            }
        }

        private global::System.Nullable<int> _DescriptorID;

        public global::System.Nullable<int> DescriptorID
        {
            get
            {
                return this._DescriptorID;
            }

            set
            {
                this._DescriptorID = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("DescriptorID"));
            }
        }

        /// <summary>
        /// CreatedDate is a non-nullable DateTime and reads DateTime.MinValue until assigned;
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

        private global::System.Nullable<int> _ManufacturerID;

        public global::System.Nullable<int> ManufacturerID
        {
            get
            {
                return this._ManufacturerID;
            }

            set
            {
                this._ManufacturerID = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("ManufacturerID"));
            }
        }

        private global::System.Nullable<int> _DepartmentID;

        public global::System.Nullable<int> DepartmentID
        {
            get
            {
                return this._DepartmentID;
            }

            set
            {
                this._DepartmentID = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("DepartmentID"));
            }
        }

        private global::System.Nullable<int> _ItemID;

        public global::System.Nullable<int> ItemID
        {
            get
            {
                return this._ItemID;
            }

            set
            {
                this._ItemID = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("ItemID"));
            }
        }

        /// <summary>
        /// Stored separately from AttributeID, so either can be set without the other; the other
        /// four navigations work the same way with their keys.
        /// </summary>
        private Attribute _Attribute;

        public virtual Attribute Attribute
        {
            get
            {
                return this._Attribute;
            }

            set
            {
                this._Attribute = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("Attribute"));
            }
        }

        private Descriptor _Descriptor;

        public virtual Descriptor Descriptor
        {
            get
            {
                return this._Descriptor;
            }

            set
            {
                this._Descriptor = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("Descriptor"));
            }
        }

        /// <summary>
        /// The only Employee link on a filter row; it is stored independently of CreatedEmployeeId.
        /// </summary>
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

        /// <summary>
        /// A back-reference to the owning group, whose InventoryGroupFilters collection can hold
        /// this row.
        /// </summary>
        private InventoryGroup _InventoryGroup;

        public virtual InventoryGroup InventoryGroup
        {
            get
            {
                return this._InventoryGroup;
            }

            set
            {
                this._InventoryGroup = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("InventoryGroup"));
            }
        }

        private Department _Department;

        public virtual Department Department
        {
            get
            {
                return this._Department;
            }

            set
            {
                this._Department = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("Department"));
            }
        }

        private Item _Item;

        public virtual Item Item
        {
            get
            {
                return this._Item;
            }

            set
            {
                this._Item = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("Item"));
            }
        }

        private Manufacturer _Manufacturer;

        public virtual Manufacturer Manufacturer
        {
            get
            {
                return this._Manufacturer;
            }

            set
            {
                this._Manufacturer = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("Manufacturer"));
            }
        }

        /// <summary>
        /// Always reads 0 and discards any assigned value without raising PropertyChanged, so code
        /// that sets a process id on a filter and reads it back gets 0.
        /// </summary>
        public int CreatedProcessId
        {
            get { return 0; }
            set {  }
        }
    }


}
