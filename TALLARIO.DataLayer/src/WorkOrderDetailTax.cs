/*
 * Records one tax charge on a work order detail. It holds the company and store IDs, the detail's
 * 64-bit key, the tax rate's key and the amount, with references to the linked TaxRate and
 * WorkOrderDetail objects. Every property passes straight through to its field, so no value is
 * checked or derived here.
 */
namespace TALLARIO.DataLayer
{
    #region Using Directives

    using AxisConstantLibrary.Interfaces;
    using TALLARIO.DataLayer.Interfaces;
    using System;

    #endregion


    /// <summary>
    /// a record of the tax rate that was applied to a work order detail, when it was sold 
    /// </summary>
    public class WorkOrderDetailTax : DataLayerBase, IDetailTax, ICompanyStore
    {

        #region Private Members

        private int _CompanyID;
        private int _StoreID;
        private Int64 _WorkOrderDetailID;
        private int _TaxRateID;
        private decimal _TaxAmount;

        /// <summary>
        /// Held independently of _TaxRateID and _WorkOrderDetailID; setting a reference leaves the
        /// matching ID as it was, so both must be set together.
        /// </summary>
        private TaxRate _TaxRate;
        private WorkOrderDetail _WorkOrderDetail;

        #endregion


        #region Public Properties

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
        public Int64 WorkOrderDetailID
        {
            get { return _WorkOrderDetailID; }
            set { _WorkOrderDetailID = value; }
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


        // navigation properties
        public virtual TaxRate TaxRate
        {
            get { return _TaxRate; }
            set { _TaxRate = value; }
        }
        public virtual WorkOrderDetail WorkOrderDetail
        {
            get { return _WorkOrderDetail; }
            set { _WorkOrderDetail = value; }
        }

        #endregion


        #region Constructors

       /// <summary>
       /// Leaves every number at zero and both references null until the caller fills them.
       /// </summary>
       public WorkOrderDetailTax() {}

       #endregion
    }

}
