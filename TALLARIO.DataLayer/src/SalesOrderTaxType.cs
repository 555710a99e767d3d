/*
 * Links one sales order to one tax type through the two ID fields, with audit fields and
 * references to the related objects. Instances sort by tax type ID, and ConvertToModel copies only
 * the two IDs into a SalesOrderTaxTypeModel.
 */
namespace TALLARIO.DataLayer {
    using System;
    using AxisBusinessService.Model.DataModels;
    
    /// <summary>
    /// Comparison looks only at TaxTypeID, so entries for different sales orders with the same tax
    /// type compare as 0.
    /// </summary>
    public class SalesOrderTaxType  : DataLayerBase, IComparable<SalesOrderTaxType> {
        #region Private Variables
        private long _SalesOrderID;
        private int _TaxTypeID;
        private Nullable<int> _UpdateUserID;
        private Nullable<System.DateTime> _UpdateDateTime;
    
        private SalesOrder _SalesOrder;
        private TaxType _TaxType;
        #endregion

        #region Methods
        public int CompareTo(SalesOrderTaxType other)
        {
            // Orders by the numeric value of the IDs, so 9 sorts before 10.
            // A null other throws a NullReferenceException.
            return this.TaxTypeID.CompareTo(other.TaxTypeID);
        }

        /// <summary>
        /// UpdateUserID, UpdateDateTime and both object references are left out of the model.
        /// </summary>
        public SalesOrderTaxTypeModel ConvertToModel()
        {
            return new SalesOrderTaxTypeModel()
                            {
                                SalesOrderID = this.SalesOrderID,
                                TaxTypeId = this.TaxTypeID
                            };
        }
        #endregion

        #region Relationships
        #endregion

    	#region Public Properties
    	public long SalesOrderID
    	{
    		get { return this._SalesOrderID; }
    		set { this._SalesOrderID = value; }
    	}

    	public int TaxTypeID
    	{
    		get { return this._TaxTypeID; }
    		set { this._TaxTypeID = value; }
    	}

    	/// <summary>
    	/// Both audit values default to null until assigned.
    	/// </summary>
    	public Nullable<int> UpdateUserID
    	{
    		get { return this._UpdateUserID; }
    		set { this._UpdateUserID = value; }
    	}

    	public Nullable<System.DateTime> UpdateDateTime
    	{
    		get { return this._UpdateDateTime; }
    		set { this._UpdateDateTime = value; }
    	}

        /// <summary>
        /// These references are stored apart from the ID fields, so setting SalesOrder or TaxType
        /// does not change SalesOrderID or TaxTypeID.
        /// </summary>
        public virtual SalesOrder SalesOrder
        {
            get { return this._SalesOrder; }
            set { this._SalesOrder = value; }
        }

        public virtual TaxType TaxType
        {
            get { return this._TaxType; }
            set { this._TaxType = value; }
        }
    	#endregion
    }
}
