/*
 * Holds one record's values: company and store IDs, a layaway detail ID, a tax rate ID, a decimal
 * amount, and the related TaxRate and LayawayDetail objects. Every property is a plain get/set
 * with no checks or side effects.
 */
namespace TALLARIO.DataLayer
{
    public class LayawayDetailTax : DataLayerBase, AxisConstantLibrary.Interfaces.IDetailTax, TALLARIO.DataLayer.Interfaces.ICompanyStore
    {
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// Stored apart from the LayawayDetail reference, so setting one never updates the other,
        /// and callers must keep them consistent.
        /// </summary>
        private long _LayawayDetailID;
        private int _TaxRateID;
        /// <summary>
        /// Decimal keeps cents such as 0.10 exact, and no rounding or sign check is applied on set.
        /// </summary>
        private decimal _TaxAmount;
        private TaxRate _TaxRate;
        private LayawayDetail _LayawayDetail;

        public int CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
            }
        }

        public int StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
            }
        }

        public long LayawayDetailID
        {
            get { return _LayawayDetailID; }
            set
            {
                _LayawayDetailID = value;
            }
        }

        public int TaxRateID
        {
            get { return _TaxRateID; }
            set
            {
                _TaxRateID = value;
            }
        }

        public decimal TaxAmount
        {
            get { return _TaxAmount; }
            set
            {
                _TaxAmount = value;
            }
        }

        /// <summary>
        /// Virtual, so a derived class may override access; here it returns a field that stays null
        /// until assigned.
        /// </summary>
        public virtual TaxRate TaxRate
        {
            get { return _TaxRate; }
            set
            {
                _TaxRate = value;
            }
        }

        public virtual LayawayDetail LayawayDetail
        {
            get { return _LayawayDetail; }
            set
            {
                _LayawayDetail = value;
            }
        }

    }
}
