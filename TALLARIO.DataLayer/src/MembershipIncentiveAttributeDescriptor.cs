/*
 * Ties a membership incentive to catalog entries by attribute, descriptor, manufacturer,
 * department or item. Each of these links is a nullable ID paired with a navigation property of
 * the matching type. A required MembershipIncentiveID is likewise paired with the parent
 * incentive. Every setter stores its value and raises PropertyChanged through OnPropertyChanged;
 * the class has no validation and does nothing beyond notification.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.ComponentModel;

    using TALLARIO.DataLayer.Interfaces;

    public class MembershipIncentiveAttributeDescriptor : DataLayerBase, IStandardFields, ICompanyStore
    {
        private int _MembershipIncentiveAttributeDescriptorID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// Required key of the parent incentive; unlike the link IDs below, it always holds a
        /// value.
        /// </summary>
        private int _MembershipIncentiveID;
        /// <summary>
        /// Nullable, as are the descriptor, manufacturer, department and item IDs. A null leaves
        /// that link unset, and nothing here requires any link to be set or limits how many are set
        /// together.
        /// </summary>
        private int? _AttributeID;
        private int? _DescriptorID;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        /// <summary>
        /// Initialized to an empty string, so it reads as non-null until a caller assigns null.
        /// </summary>
        private string _UpdateMachineName = String.Empty;
        private bool _Active;
        private int? _ManufacturerID;
        private int? _DepartmentID;
        private int? _ItemID;
        private Guid _DataSyncKey;
        private Attribute _Attribute;
        private Descriptor _Descriptor;
        private MembershipIncentive _MembershipIncentive;
        private Department _Department;
        private Item _Item;
        private Manufacturer _Manufacturer;

        public MembershipIncentiveAttributeDescriptor() { }

        #region | INotifyPropertyChanged |
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is subscribed; setters call it on every assignment,
        /// even when the value is unchanged.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, e);
        }
        #endregion | INotifyPropertyChanged |

        #region | Properties |
        public int MembershipIncentiveAttributeDescriptorID
        {
            get { return _MembershipIncentiveAttributeDescriptorID; }
            set
            {
                _MembershipIncentiveAttributeDescriptorID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipIncentiveAttributeDescriptorID"));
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
        public int MembershipIncentiveID
        {
            get { return _MembershipIncentiveID; }
            set
            {
                _MembershipIncentiveID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipIncentiveID"));
            }
        }
        public int? AttributeID
        {
            get { return _AttributeID; }
            set
            {
                _AttributeID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AttributeID"));
            }
        }
        public int? DescriptorID
        {
            get { return _DescriptorID; }
            set
            {
                _DescriptorID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DescriptorID"));
            }
        }
        /// <summary>
        /// Callers must fill UpdateUserID, UpdateDateTime and UpdateMachineName; this class never
        /// stamps them itself.
        /// </summary>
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
        /// <summary>
        /// Only stored and notified; no code here reads it.
        /// </summary>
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
        /// ManufacturerID, DepartmentID and ItemID follow the same nullable pattern as AttributeID,
        /// each paired with a navigation property further down.
        /// </summary>
        public int? ManufacturerID
        {
            get { return _ManufacturerID; }
            set
            {
                _ManufacturerID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ManufacturerID"));
            }
        }
        public int? DepartmentID
        {
            get { return _DepartmentID; }
            set
            {
                _DepartmentID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DepartmentID"));
            }
        }
        public int? ItemID
        {
            get { return _ItemID; }
            set
            {
                _ItemID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ItemID"));
            }
        }
        public Guid DataSyncKey
        {
            get { return _DataSyncKey; }
            set
            {
                _DataSyncKey = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DataSyncKey"));
            }
        }

        /// <summary>
        /// Setting this reference does not change AttributeID, and setting AttributeID does not
        /// change this reference. The same holds for every ID and navigation pair below, so a
        /// caller changing a link has to keep both sides consistent.
        /// </summary>
        public virtual Attribute Attribute
        {
            get { return _Attribute; }
            set
            {
                _Attribute = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Attribute"));
            }
        }

        public virtual Descriptor Descriptor
        {
            get { return _Descriptor; }
            set
            {
                _Descriptor = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Descriptor"));
            }
        }

        /// <summary>
        /// Assigning here does not add this row to the incentive's
        /// MembershipIncentiveAttributeDescriptors collection, and adding the row there does not
        /// set this property.
        /// </summary>
        public virtual MembershipIncentive MembershipIncentive
        {
            get { return _MembershipIncentive; }
            set
            {
                _MembershipIncentive = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipIncentive"));
            }
        }

        public virtual Department Department
        {
            get { return _Department; }
            set
            {
                _Department = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Department"));
            }
        }

        public virtual Item Item
        {
            get { return _Item; }
            set
            {
                _Item = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Item"));
            }
        }

        public virtual Manufacturer Manufacturer
        {
            get { return _Manufacturer; }
            set
            {
                _Manufacturer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Manufacturer"));
            }
        }

        #endregion | Properties |
    }
}
