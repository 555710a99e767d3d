/*
 * Holds one price type per company and store: a short identifier, a description and the product
 * prices that use it. IDataErrorInfo validation requires both text fields to be non-blank. The
 * indexer checks a single column, Error runs it across all properties, and IsValid is true when
 * Error is empty. Setters notify through PropertyChanged after storing their value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    [ExcludeFromCodeCoverage]
    [AxisBusinessService.Model.DataModels.AxisTable(TableName = "tblPriceType",
     ExportCsv = true, ImportCsv = true, SyncNew = true, SyncUpdate = true)]
    public class PriceType : DataLayerBase, IDataErrorInfo, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region business logic
        #region IDataErrorInfo

        /// <summary>
        /// Only PriceType1 and PriceDescription are checked, and a null, empty or whitespace value
        /// fails. Any other name, including Error and IsValid, returns null.
        /// </summary>
        public string this[string propertyName]
            {
            get
            {
                if (propertyName == "PriceType1" && string.IsNullOrWhiteSpace(PriceType1))
                {
                    return "The price type identifier must be specified";
                }
                if (propertyName == "PriceDescription" && string.IsNullOrWhiteSpace(PriceDescription))
                {
                    return "The price type description must be specified";
                }
                return null;
            }
        }

        public string Error
        {
            get
            {
                StringBuilder error = new StringBuilder();

                // Each property name found by TypeDescriptor is fed through the indexer, and
                // messages are joined with ", " in the order the properties are listed. With both
                // fields blank, Error holds both messages separated by a comma.
                foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(this))
                {
                    string propertyError = this[prop.Name];

                    if (!String.IsNullOrEmpty(propertyError))
                    {
                        error.Append((error.Length != 0 ? ", " : "") + propertyError);
                    }
                }

                return error.ToString();
            }
        }

        /// <summary>
        /// Recomputed from Error on each read; a new instance is invalid because both text fields
        /// start empty.
        /// </summary>
        public bool IsValid
        {
            get { return String.IsNullOrEmpty(this.Error); }
        }

        #endregion
        #endregion
        #region properties
        /// <summary>
        /// Marked as database generated, so it stays 0 on a new instance until something assigns
        /// it.
        /// </summary>
        [AxisBusinessService.Model.DataModels.DatabaseGenerated(AxisBusinessService.Model.DataModels.DatabaseGeneratedOption.Identity)]
        public int PriceTypeID { get { return _PriceTypeID; } set { _PriceTypeID = value; OnPropertyChanged(new PropertyChangedEventArgs("PriceTypeID")); } }
        private int _PriceTypeID;

        [AxisBusinessService.Model.DataModels.AxisColumn(KeyFieldSequenceNumber = 0)]
        public int CompanyID { get { return _CompanyID; } set { _CompanyID = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); } }
        private int _CompanyID;

        [AxisBusinessService.Model.DataModels.AxisColumn(KeyFieldSequenceNumber = 0)]
        public int StoreID { get { return _StoreID; } set { _StoreID = value; OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); } }
        private int _StoreID;

        /// <summary>
        /// C# does not allow a member to share its class's name, so the identifier text lives in
        /// PriceType1. Validation looks it up by that name.
        /// </summary>
        [AxisBusinessService.Model.DataModels.AxisColumn(DefaultValue = "''")]
        public string PriceType1 { get { return _PriceType1; } set { _PriceType1 = value; OnPropertyChanged(new PropertyChangedEventArgs("PriceType1")); } }
        private string _PriceType1 = string.Empty;

        [AxisBusinessService.Model.DataModels.AxisColumn(DefaultValue = "''")]
        public string PriceDescription { get { return _PriceDescription; } set { _PriceDescription = value; OnPropertyChanged(new PropertyChangedEventArgs("PriceDescription")); } }
        private string _PriceDescription = string.Empty;

        [AxisBusinessService.Model.DataModels.AxisColumn(DefaultValue = "1")]
        public int UpdateUserID { get { return _UpdateUserID; } set { _UpdateUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); } }
        private int _UpdateUserID;

        public System.DateTime UpdateDateTime { get { return _UpdateDateTime; } set { _UpdateDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); } }
        private System.DateTime _UpdateDateTime;

        [AxisBusinessService.Model.DataModels.AxisColumn(DefaultValue = "''")]
        public string UpdateMachineName { get { return _UpdateMachineName; } set { _UpdateMachineName = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); } }
        private string _UpdateMachineName = string.Empty;

        [AxisBusinessService.Model.DataModels.AxisColumn(DefaultValue = "1")]
        public bool Active { get { return _Active; } set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); } }
        private bool _Active;
        #endregion
        #region constructors
        public PriceType()
        {

        }
        #endregion
        #region Associations
        public virtual ICollection<ProductPrice> ProductPrices
        {
            get
            {
                // Created empty on first read without raising PropertyChanged.
                // ProductPrice.PriceType points back from each price to its type, but neither side
                // updates the other when one is assigned.
                if (_ProductPrices == null)
                    _ProductPrices = new HashSet<ProductPrice>();
                return _ProductPrices;
            }
            set
            {
                _ProductPrices = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductPrices"));
            }

        }
        private ICollection<ProductPrice> _ProductPrices;
        #endregion
        #region change notification
        /// <summary>
        /// Raised after every field change, even when the value is unchanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Skipped when no handler is attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        #endregion change notification
    }
}
