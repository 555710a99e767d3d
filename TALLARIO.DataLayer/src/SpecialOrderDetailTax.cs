/*
 * Records the tax charged on one special-order detail line under one tax rate, keyed by company
 * and store, and exposes it through IDetailTax. Every property is a plain wrapper over its field,
 * with no validation.
 */
using AxisConstantLibrary.Interfaces;

namespace TALLARIO.DataLayer
{
    public class SpecialOrderDetailTax : DataLayerBase, IDetailTax, Interfaces.ICompanyStore
    {
        #region Fields

        private int _CompanyID;
        private int _StoreID;
        private long _SpecialOrderDetailID;
        private int _TaxRateID;
        private decimal _TaxAmount;
        private SpecialOrderDetail _SpecialOrderDetail;
        private TaxRate _TaxRate;
        #endregion


        #region Properties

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

        /// <summary>
        /// Key value for the detail line; nothing here keeps it in step with the SpecialOrderDetail
        /// navigation property, so either one can be set alone.
        /// </summary>
        public long SpecialOrderDetailID 
        {
            get { return _SpecialOrderDetailID; }
            set { _SpecialOrderDetailID = value; }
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

        /// <summary>
        /// Declared virtual, so derived types may override how the related detail is supplied.
        /// </summary>
        public virtual SpecialOrderDetail SpecialOrderDetail 
        {
            get { return _SpecialOrderDetail; }
            set { _SpecialOrderDetail = value; }
        }

        public virtual TaxRate TaxRate 
        {
            get { return _TaxRate; }
            set { _TaxRate = value; }
        }

        #endregion
    }
}
