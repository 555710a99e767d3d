/*
 * Holds one tax type of a company store, such as a state or local sales tax, with its rates over
 * time. Every setter stores its value and raises PropertyChanged with the property's name;
 * navigation collections are created empty on first read.
 */
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// TaxRateType 0 means TaxRate is a percentage, otherwise a fixed amount. IsSystem marks the store's built-in tax types, which are kept out of the lists users pick from.
    /// </summary>
    public class TaxType : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region EntityFramework Code First Fields

        /// <summary>
        /// Primary key. TaxRate entities point back to it through their TaxTypeID.
        /// </summary>
        private int _TaxTypeID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// Both strings start empty rather than null, but their setters store a null they are
        /// given.
        /// </summary>
        private string _TaxTypeValue = string.Empty;
        private string _TaxTypeDescription = string.Empty;
        /// <summary>
        /// A single decimal on the type itself, apart from the dated entries in TaxRates; nothing
        /// here keeps it in step with them.
        /// </summary>
        private decimal _TaxRate;
        /// <summary>
        /// Held as a short, so only values from -32768 to 32767 fit.
        /// </summary>
        private short _TaxRateType;
        /// <summary>
        /// Held as a plain int; this class attaches no meaning to its values.
        /// </summary>
        private int _RoundingMethod;
        /// <summary>
        /// Only stored and announced here. Nothing in this class reads the flag or blocks edits to
        /// a type that has it set.
        /// </summary>
        private bool _IsSystem;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        /// <summary>
        /// Inside TaxType the name TaxRate also names the decimal property. In this type-argument
        /// position C# looks up only types, so here it means the TaxRate class.
        /// </summary>
        private ICollection<TaxRate> _TaxRates;
        private ICollection<FirearmTax> _FirearmTaxes;
        private ICollection<ProductTax> _ProductTaxes;
        private ICollection<SalesOrderTaxType> _SalesOrderTaxTypes;

        #endregion

        /// <summary>
        /// The four collections stay null until read; strings start empty, numbers at 0 and
        /// UpdateDateTime at DateTime.MinValue.
        /// </summary>
        public TaxType() { }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // With no handler attached, the setters still store their value; only the call is
            // skipped.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #region EntityFramework Code First Properties

        public int TaxTypeID
        {
            get { return _TaxTypeID; }
            set { _TaxTypeID = value; OnPropertyChanged(new PropertyChangedEventArgs("TaxTypeID")); }
        }
        public int CompanyID
        {
            get { return _CompanyID; }
            set { _CompanyID = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); }
        }
        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); }
        }
        public string TaxTypeValue
        {
            get { return _TaxTypeValue; }
            // Stored exactly as given, with no trimming or change of case.
            set { _TaxTypeValue = value; OnPropertyChanged(new PropertyChangedEventArgs("TaxTypeValue")); }
        }
        public string TaxTypeDescription
        {
            get { return _TaxTypeDescription; }
            set { _TaxTypeDescription = value; OnPropertyChanged(new PropertyChangedEventArgs("TaxTypeDescription")); }
        }
        public decimal TaxRate
        {
            get { return _TaxRate; }
            // Raises PropertyChanged even when the value is unchanged, like every setter in this
            // class.
            set { _TaxRate = value; OnPropertyChanged(new PropertyChangedEventArgs("TaxRate")); }
        }
        public short TaxRateType
        {
            get { return _TaxRateType; }
            set { _TaxRateType = value; OnPropertyChanged(new PropertyChangedEventArgs("TaxRateType")); }
        }
        public int RoundingMethod
        {
            get { return _RoundingMethod; }
            set { _RoundingMethod = value; OnPropertyChanged(new PropertyChangedEventArgs("RoundingMethod")); }
        }
        public bool IsSystem
        {
            get { return _IsSystem; }
            set { _IsSystem = value; OnPropertyChanged(new PropertyChangedEventArgs("IsSystem")); }
        }
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set { _UpdateUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); }
        }
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set { _UpdateDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); }
        }
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set { _UpdateMachineName = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); }
        }
        public bool Active
        {
            get { return _Active; }
            set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }
        /// <summary>
        /// Never returns null: the first read creates and keeps an empty HashSet, and later reads
        /// return that same instance.
        /// </summary>
        public virtual ICollection<TaxRate> TaxRates
        {
            get
            {
                if (_TaxRates == null)
                {
                    _TaxRates = new HashSet<TaxRate>();
                }
                return _TaxRates;
            }
            // A null assigned here reads back as a new empty set. Replacing the collection
            // notifies, but changing its items does not.
            set { _TaxRates = value; OnPropertyChanged(new PropertyChangedEventArgs("TaxRates")); }
        }
        public virtual ICollection<FirearmTax> FirearmTaxes
        {
            get
            {
                if (_FirearmTaxes == null)
                {
                    // Each collection is created on its own first read, so reading one leaves the
                    // rest null.
                    _FirearmTaxes = new HashSet<FirearmTax>();
                }
                return _FirearmTaxes;
            }
            set { _FirearmTaxes = value; OnPropertyChanged(new PropertyChangedEventArgs("FirearmTaxes")); }
        }
        public virtual ICollection<ProductTax> ProductTaxes
        {
            get
            {
                if (_ProductTaxes == null)
                {
                    _ProductTaxes = new HashSet<ProductTax>();
                }
                return _ProductTaxes;
            }
            // Same setter rule as TaxRates: assigning null is undone by the next read.
            set { _ProductTaxes = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductTaxes")); }
        }
        public virtual ICollection<SalesOrderTaxType> SalesOrderTaxTypes
        {
            get
            {
                if (_SalesOrderTaxTypes == null)
                {
                    _SalesOrderTaxTypes = new HashSet<SalesOrderTaxType>();
                }
                return _SalesOrderTaxTypes;
            }
            // The last collection holds whatever object was assigned; only a null is replaced by a
            // HashSet.
            set { _SalesOrderTaxTypes = value; OnPropertyChanged(new PropertyChangedEventArgs("SalesOrderTaxTypes")); }
        }

        #endregion
    }
}
