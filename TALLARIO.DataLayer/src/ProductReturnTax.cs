/*
 * Holds one tax line of a product return: the amount charged under one tax rate, tagged with
 * company and store IDs, with references to the return and the tax rate. Each property is a plain
 * get/set over a private field, with no checks.
 */
using TALLARIO.DataLayer.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;

namespace TALLARIO.DataLayer
{
    public class ProductReturnTax : DataLayerBase, ICompanyStore
    {
        private int _CompanyID;
        private Int32 _StoreID;
        private long _ProductReturnID;
        private Int32 _TaxRateID;
        private decimal _TaxAmount;

        /// <summary>
        /// Setting one of these references does not update the matching ID field, and setting an ID
        /// does not update the reference.
        /// </summary>
        private ProductReturn _ProductReturn;
        private TaxRate _TaxRate;

        public Int32 CompanyID
        {
            get { return _CompanyID; }
            set { _CompanyID = value; }
        }
        public Int32 StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; }
        }
        public Int64 ProductReturnID
        {
            get { return _ProductReturnID; }
            set { _ProductReturnID = value; }
        }
        public Int32 TaxRateID
        {
            get { return _TaxRateID; }
            set { _TaxRateID = value; }
        }
        /// <summary>
        /// Any decimal is accepted, including zero and negative amounts.
        /// </summary>
        public decimal TaxAmount
        {
            get { return _TaxAmount; }
            set { _TaxAmount = value; }
        }



        public virtual ProductReturn ProductReturn
        {
            get { return _ProductReturn; }
            set { _ProductReturn = value; }
        }
        public virtual TaxRate TaxRate
        {
            get { return _TaxRate; }
            set { _TaxRate = value; }
        }
    }
}
