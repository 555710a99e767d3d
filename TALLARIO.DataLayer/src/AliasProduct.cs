/*
 * Holds one row mapping a UPC string to a ProductID within a company and store, with update audit
 * fields and an active flag. Each setter stores its value and then raises PropertyChanged with
 * that property's name, so bound listeners see every assignment. The Product reference is an
 * Entity Framework navigation that sits next to the raw ProductID key.
 */
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    public class AliasProduct : DataLayerBase, IStandardFields, ICompanyStore
    {
        private int _AliasProductID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// Starts as an empty string, so a new instance reads "" rather than null until ProductUPC
        /// is set; the setter itself still accepts null.
        /// </summary>
        private string _ProductUPC = string.Empty;
        /// <summary>
        /// ProductID is a long while the other keys here are int; it and Product are set
        /// separately, and nothing in this class keeps them in step.
        /// </summary>
        private long _ProductID;
        private int _UpdateUserID;
        private System.DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        private Product _Product;

        public AliasProduct()
        {
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached; otherwise each handler receives this instance
        /// as sender and the args built by the calling setter.
        /// </summary>
        private void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        public int AliasProductID
        {
            get { return this._AliasProductID; }

            set
            {
                // Setters never compare with the old value, so assigning the same ID again still
                // raises PropertyChanged.
                _AliasProductID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AliasProductID"));
            }
        }

        public int CompanyID
        {
            get { return this._CompanyID; }

            set
            {
                _CompanyID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CompanyID"));
            }
        }

        public int StoreID
        {
            get { return this._StoreID; }

            set
            {
                _StoreID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StoreID"));
            }
        }

        public string ProductUPC
        {
            get { return this._ProductUPC; }

            set
            {
                _ProductUPC = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ProductUPC"));
            }
        }

        public long ProductID
        {
            get { return this._ProductID; }

            set
            {
                _ProductID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ProductID"));
            }
        }

        public int UpdateUserID
        {
            get { return this._UpdateUserID; }

            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateUserID"));
            }
        }

        public System.DateTime UpdateDateTime
        {
            get { return this._UpdateDateTime; }

            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateDateTime"));
            }
        }

        public string UpdateMachineName
        {
            get { return this._UpdateMachineName; }

            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateMachineName"));
            }
        }

        public bool Active
        {
            get { return this._Active; }

            set
            {
                _Active = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Active"));
            }
        }

        /// <summary>
        /// Virtual so Entity Framework can substitute a proxy that loads or tracks the related
        /// Product; the setter raises "Product" but does not touch ProductID.
        /// </summary>
        public virtual Product Product
        {
            get { return this._Product; }
            set
            {
                _Product = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Product"));
            }
        }
    }
}
