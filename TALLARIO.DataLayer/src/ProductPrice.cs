/*
 * Stores one price of a product for a company and store under a given price type, with audit
 * fields and an Active flag. The price is nullable, and the product and price type are held both
 * as ids and as navigation references. Setters store and then notify through PropertyChanged, and
 * ToString reports the row id.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    [ExcludeFromCodeCoverage]
    [AxisBusinessService.Model.DataModels.AxisTable(TableName = "tblProductPrice",
    ExportCsv = true, ImportCsv = true, SyncNew = true, SyncUpdate = true)]
    public class ProductPrice : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region properties
        [AxisBusinessService.Model.DataModels.Identity]
        public long ProductPriceID { get { return _ProductPriceID; } set { _ProductPriceID = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductPriceID")); } }
        private long _ProductPriceID;

        /// <summary>
        /// Key sequence numbers are 0 for CompanyID and StoreID, 1 for ProductID and 2 for
        /// PriceTypeID.
        /// </summary>
        [AxisBusinessService.Model.DataModels.AxisColumn(KeyFieldSequenceNumber = 1)]
        public long ProductID { get { return _ProductID; } set { _ProductID = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductID")); } }
        private long _ProductID;

        [AxisBusinessService.Model.DataModels.AxisColumn(KeyFieldSequenceNumber = 0)]
        public int CompanyID { get { return _CompanyID; } set { _CompanyID = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); } }
        private int _CompanyID;

        [AxisBusinessService.Model.DataModels.AxisColumn(KeyFieldSequenceNumber = 0)]
        public int StoreID { get { return _StoreID; } set { _StoreID = value; OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); } }
        private int _StoreID;

        /// <summary>
        /// Nullable: an unset price reads null in memory, not the 0 named in its attribute, so
        /// callers must handle a missing value before doing arithmetic.
        /// </summary>
        [AxisBusinessService.Model.DataModels.AxisColumn(DefaultValue = "((0))")]
        public Nullable<decimal> Price { get { return _Price; } set { _Price = value; OnPropertyChanged(new PropertyChangedEventArgs("Price")); } }
        private Nullable<decimal> _Price;

        /// <summary>
        /// Refers to a PriceType row by id; the PriceType reference below is stored separately.
        /// </summary>
        [AxisBusinessService.Model.DataModels.AxisColumn(KeyFieldSequenceNumber = 2)]
        public int PriceTypeID { get { return _PriceTypeID; } set { _PriceTypeID = value; OnPropertyChanged(new PropertyChangedEventArgs("PriceTypeID")); } }
        private int _PriceTypeID;

        [AxisBusinessService.Model.DataModels.AxisColumn(DefaultValue = "1")]
        public int UpdateUserID { get { return _UpdateUserID; } set { _UpdateUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); } }
        private int _UpdateUserID;

        public System.DateTime UpdateDateTime { get { return _UpdateDateTime; } set { _UpdateDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); } }
        private System.DateTime _UpdateDateTime;

        [AxisBusinessService.Model.DataModels.AxisColumn(DefaultValue = "''")]
        public string UpdateMachineName { get { return _UpdateMachineName; } set { _UpdateMachineName = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); } }
        private string _UpdateMachineName = string.Empty;

        /// <summary>
        /// Starts false on a new instance, even though the attribute lists 1.
        /// </summary>
        [AxisBusinessService.Model.DataModels.AxisColumn(DefaultValue = "1")]
        public bool Active { get { return _Active; } set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); } }
        private bool _Active;
        #endregion
        #region constructors
        /// <summary>
        /// Does nothing itself; DataLayerBase's constructor has already run Initialize by the time
        /// this body executes.
        /// </summary>
        public ProductPrice()
        {

        }
        #endregion
        #region Associations
        /// <summary>
        /// 
        /// SourceTable: tblProductPrice SourceColumn: PriceTypeID
        /// DestinationTable: tblPriceType DestinationColumn: PriceTypeID
        /// </summary>
        public virtual PriceType PriceType
        {
            // Assigning a PriceType changes neither PriceTypeID nor that type's ProductPrices
            // collection. The caller must set both sides if they are to match.
            get { return _PriceType; }
            set
            {
                _PriceType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PriceType"));
            }
        }
        private PriceType _PriceType;
        /// <summary>
        /// 
        /// SourceTable: tblProductPrice SourceColumn: ProductID
        /// DestinationTable: tblProduct DestinationColumn: ProductID
        /// </summary>
        public virtual Product Product
        {
            // Product and ProductID are likewise independent of each other.
            get { return _Product; }
            set
            {
                _Product = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Product"));
            }
        }
        private Product _Product;
        #endregion
        #region change notification
        /// <summary>
        /// Raised by every setter, even when the assigned value equals the current one.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        #endregion change notification

        public override string ToString()
        {
            // Reads the backing field directly, giving the same text as ProductPriceID, for
            // example "7" for id 7.
            return _ProductPriceID.ToString();
        }
    }
}
