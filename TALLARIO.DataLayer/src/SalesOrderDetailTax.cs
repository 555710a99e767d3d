/*
 * Entity that ties a sales order detail ID and a tax rate ID to a decimal tax amount and tags the
 * row with company and store IDs. It is made up of plain properties over private backing fields.
 */
namespace TALLARIO.DataLayer
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;


    public class SalesOrderDetailTax : DataLayerBase, Interfaces.ICompanyStore
    {
        private int _CompanyID;
        private int _StoreID;
        private long _SalesOrderDetailID;
        private int _TaxRateID;
        private decimal _TaxAmount;
        private SalesOrderDetail _SalesOrderDetail;
        private TaxRate _TaxRate;

        
        public int CompanyID { get { return _CompanyID;} set { _CompanyID = value;} }
        public int StoreID { get { return _StoreID;} set { _StoreID = value;} }
        public long SalesOrderDetailID { get { return _SalesOrderDetailID;} set { _SalesOrderDetailID = value;} }
        public int TaxRateID { get { return _TaxRateID;} set { _TaxRateID = value;} }
        public decimal TaxAmount { get { return _TaxAmount;} set { _TaxAmount = value;} }
        /// <summary>
        /// Virtual, like TaxRate below, so that an Entity Framework proxy can override it for lazy
        /// loading.
        /// </summary>
        public virtual SalesOrderDetail SalesOrderDetail { get { return _SalesOrderDetail;} set { _SalesOrderDetail = value;} }
        public virtual TaxRate TaxRate { get { return _TaxRate;} set { _TaxRate = value;} }
    }
}
