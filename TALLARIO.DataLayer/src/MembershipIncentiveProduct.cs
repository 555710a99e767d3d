/*
 * Links one membership incentive to one product. It holds both foreign keys and their navigation
 * properties, alongside the company, store, audit, active and sync fields. Each setter stores its
 * value and raises PropertyChanged through OnPropertyChanged; there is no validation and no other
 * logic.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.ComponentModel;

    using TALLARIO.DataLayer.Interfaces;

    public class MembershipIncentiveProduct : DataLayerBase, IStandardFields, ICompanyStore
    {
        private int _MembershipIncentiveProductID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// Key of the parent incentive. MembershipIncentive below is its object form, and neither
        /// setter updates the other.
        /// </summary>
        private int _MembershipIncentiveID;
        /// <summary>
        /// Declared as long, unlike the int keys beside it, so any code that copies it must not
        /// narrow it to int.
        /// </summary>
        private long _ProductID;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        /// <summary>
        /// Initialized to an empty string, so it reads as non-null until a caller assigns null.
        /// </summary>
        private string _UpdateMachineName = String.Empty;
        private bool _Active;
        private Guid _DataSyncKey;
        private MembershipIncentive _MembershipIncentive;
        private Product _Product;

        public MembershipIncentiveProduct() { }

        #region | INotifyPropertyChanged |
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is subscribed; every setter calls it, even when the
        /// value is unchanged.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, e);
        }
        #endregion | INotifyPropertyChanged |

        #region | Properties |
        public int MembershipIncentiveProductID
        {
            get { return _MembershipIncentiveProductID; }
            set
            {
                _MembershipIncentiveProductID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipIncentiveProductID"));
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
        public long ProductID
        {
            get { return _ProductID; }
            set
            {
                _ProductID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductID"));
            }
        }
        /// <summary>
        /// Callers must fill the update user, time and machine fields; this class never stamps
        /// them.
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
        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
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
        /// Assigning here does not add this row to the incentive's MembershipIncentiveProducts
        /// collection, and adding the row there does not set this property.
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

        /// <summary>
        /// Object form of ProductID. The two are stored separately, so changing one leaves the
        /// other unchanged.
        /// </summary>
        public virtual Product Product
        {
            get { return _Product; }
            set
            {
                _Product = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Product"));
            }
        }

        #endregion | Properties |
    }
}
