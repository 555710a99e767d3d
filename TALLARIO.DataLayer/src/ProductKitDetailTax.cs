/*
 * Records one tax charge on a product kit detail. It holds the company and store IDs, the kit
 * detail's 64-bit key, the tax rate's key and the amount, plus references to the linked
 * ProductKitDetail and TaxRate objects. Each property only reads or writes its own backing field,
 * so nothing here is computed or validated. TaxAmount keeps whatever value it is given rather than
 * being worked out from the rate.
 */
namespace TALLARIO.DataLayer
{
    #region Using Directives

    using AxisConstantLibrary.Interfaces;
    using TALLARIO.DataLayer.Interfaces;
    using System;

    #endregion


    /// <summary>
    /// a record of the tax rate that was applied to a product kit for a product kit detail, when it was sold 
    /// </summary>
    public class ProductKitDetailTax : DataLayerBase, IDetailTax, ICompanyStore
    {

        #region Private Members

        private int _CompanyID;
        private int _StoreID;
        private Int64 _ProductKitDetailID;
        private int _TaxRateID;
        private decimal _TaxAmount;

        /// <summary>
        /// These references are kept apart from the ID fields, so assigning one does not change
        /// ProductKitDetailID or TaxRateID; the caller must keep each pair in step.
        /// </summary>
        private ProductKitDetail _ProductKitDetail;
        private TaxRate _TaxRate;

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
        public Int64 ProductKitDetailID
        {
            get { return _ProductKitDetailID; }
            set { _ProductKitDetailID = value; }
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
        public virtual ProductKitDetail ProductKitDetail
        {
            get { return _ProductKitDetail; }
            set { _ProductKitDetail = value; }
        }
        public virtual TaxRate TaxRate
        {
            get { return _TaxRate; }
            set { _TaxRate = value; }
        }

        #endregion


        #region Constructors

       /// <summary>
       /// Starts with every ID and TaxAmount at zero and both references null until the caller sets
       /// them.
       /// </summary>
       public ProductKitDetailTax() {}

       #endregion
    }

}
