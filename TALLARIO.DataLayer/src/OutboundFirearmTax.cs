/*
 * Holds one tax amount charged on an outbound firearm under one tax rate, as an Entity Framework
 * entity made of scalar IDs and navigation references. Each property only reads or writes its
 * backing field, with no validation or change notification.
 */
using System.ComponentModel.DataAnnotations;

using System.Data.Entity;

using System.Data.Entity.Infrastructure;



using TALLARIO.DataLayer.Interfaces;




namespace TALLARIO.DataLayer
{
    public class OutboundFirearmTax : DataLayerBase, ICompanyStore
    {


        /// <summary>
        /// CompanyID and StoreID scope the row to a company and a store.
        /// </summary>
        private int _CompanyID;
        private int _StoreID;
        private long _OutboundFirearmID;

        /// <summary>
        /// TaxRateID and the TaxRate reference are stored separately, so setting one leaves the
        /// other unchanged.
        /// </summary>
        private int _TaxRateID;
        /// <summary>
        /// Decimal keeps the money amount exact, and nothing here rounds it or checks its sign.
        /// </summary>
        private decimal _TaxAmount;
        
        private TaxRate _TaxRate;
        private OutboundFirearm _OutboundFirearm;

        public int CompanyID
        {
            get
            {
                return _CompanyID;
            }
            set
            {
                _CompanyID = value;
            }
        }

        public int StoreID
        {
            get
            {
                return _StoreID;
            }
            set
            {
                _StoreID = value;
            }
        }

        public long OutboundFirearmID
        {
            get
            {
                return _OutboundFirearmID;
            }
            set
            {
                _OutboundFirearmID = value;
            }
        }

        public int TaxRateID
        {
            get
            {
                return _TaxRateID;
            }
            set
            {
                _TaxRateID = value;
            }
        }

        public decimal TaxAmount
        {
            get
            {
                return _TaxAmount;
            }
            set
            {
                _TaxAmount = value;
            }
        }

        
        /// <summary>
        /// Entity Framework can override this virtual property in a proxy, for lazy loading or
        /// change tracking.
        /// </summary>
        public virtual TaxRate TaxRate
        {
            get
            {
                return _TaxRate;
            }
            set
            {
                _TaxRate = value;
            }
        }


        /// <summary>
        /// As with TaxRate, nothing in this class keeps this reference in step with
        /// OutboundFirearmID.
        /// </summary>
        public virtual OutboundFirearm OutboundFirearm
        {
            get
            {
                return _OutboundFirearm;
            }
            set
            {
                _OutboundFirearm = value;
            }
        }


    }
}
