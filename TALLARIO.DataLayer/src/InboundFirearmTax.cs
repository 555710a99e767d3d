/*
 * Stores the tax charged on one inbound firearm under one tax rate, scoped by company and store,
 * as a plain Entity Framework entity. Each property only reads and writes its private field, with
 * no checks or derived values.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    public class InboundFirearmTax : DataLayerBase, ICompanyStore
    {
        private int _CompanyID;
        private int _StoreID;
        private long _InboundFirearmID;
        private int _TaxRateID;
        /// <summary>
        /// Stored as given: this class neither computes it from the rate nor checks its sign or
        /// scale.
        /// </summary>
        private decimal _TaxAmount;
        private TaxRate _TaxRate;
        private InboundFirearm _InboundFirearm;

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

        public long InboundFirearmID
        {
            get { return _InboundFirearmID; }
            set { _InboundFirearmID = value; }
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

        /// <summary>
        /// Virtual so Entity Framework can override it in a proxy for lazy loading. Setting it does
        /// not change TaxRateID, and setting TaxRateID does not load it.
        /// </summary>
        public virtual TaxRate TaxRate
        {
            get { return _TaxRate; }
            set { _TaxRate = value; }
        }

        public virtual InboundFirearm InboundFirearm
        {
            get { return _InboundFirearm; }
            set { _InboundFirearm = value; }
        }

        public InboundFirearmTax()
            : base()
        {
        }

    }
}
