/*
 * Records the tax charged on one product purchase under one tax rate, keyed by company and store,
 * with the purchase and rate reachable through overridable navigation properties. Every property
 * except STRoundingGroupKey just reads and writes its backing field without checks.
 */
using System;
using System.Linq;
using TALLARIO.DataLayer.Interfaces;
using AxisConstantLibrary;

namespace TALLARIO.DataLayer
{
    public class ProductPurchaseTax : DataLayerBase, ICompanyStore
    {
        #region Fields

        private int _CompanyID;
        private int _StoreID;
        private long _ProductPurchaseID;
        private int _TaxRateID;
        private decimal _TaxAmount;
        private ProductPurchase _ProductPurchase;
        private TaxRate _TaxRate;
        #endregion

        #region Properties

        /// <summary>
        /// Joins the first transaction detail's TransactionID and the rate's TaxTypeID with no
        /// separator, so TransactionID 12 and TaxTypeID 3 give "123". Both ProductPurchase and
        /// TaxRate must be set, and an empty TransactionDetails makes First() throw
        /// InvalidOperationException.
        /// </summary>
        public String STRoundingGroupKey { get { return (this.ProductPurchase.TransactionDetails.First().TransactionID.ToString() + this.TaxRate.TaxTypeID.ToString()); } }

        public int CompanyID 
        {
            get { return _CompanyID; }
            set { _CompanyID = value; }
        }

        public int StoreID 
        {
            get { return _StoreID; }
            set { _StoreID = value; }
        }

        public long ProductPurchaseID 
        {
            get { return _ProductPurchaseID; }
            set { _ProductPurchaseID = value; }
        }

        public int TaxRateID 
        {
            get { return _TaxRateID; }
            set { _TaxRateID = value; }
        }

        public decimal TaxAmount 
        {
            get { return _TaxAmount; }
            set { _TaxAmount = value; }
        }

        #endregion

        #region Navigation Properties
        public virtual ProductPurchase ProductPurchase 
        {
            get { return _ProductPurchase; }
            set { _ProductPurchase = value; }
        }

        public virtual TaxRate TaxRate 
        {
            get { return _TaxRate; }
            set { _TaxRate = value; }
        }

        #endregion
    }
}
