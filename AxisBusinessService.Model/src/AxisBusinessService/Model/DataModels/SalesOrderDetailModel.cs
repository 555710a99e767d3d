namespace AxisBusinessService.Model.DataModels
{
    using AxisCommonModel.Product;

    /// <summary>
    /// The sales order detail model class.
    /// </summary>
    public class SalesOrderDetailModel : BaseModel
    {
        /// <summary>
        /// Gets or sets the sales order id.
        /// </summary>
        ///<value>
        /// The sales order id.
        ///</value> 
        public long SalesOrderID { get; set; }

        /// <summary>
        /// Gets or sets the product id.
        /// </summary>
        ///<value>
        /// The product id.
        ///</value> 
        public long? ProductID { get; set; }

        /// <summary>
        /// Gets or sets the qty order.
        /// </summary>
        ///<value>
        /// The qty order.
        ///</value> 
        public int QtyOrdered { get; set; }

        /// <summary>
        /// Gets or sets the qty shipped.
        /// </summary>
        ///<value>
        /// The qty shipped.
        ///</value> 
        public int QtyShipped { get; set; }

        /// <summary>
        /// Gets or sets the regular price.
        /// </summary>
        ///<value>
        /// The regular price.
        ///</value> 
        public decimal RegularPrice { get; set; }

        /// <summary>
        /// Gets or sets the Price charged.
        /// </summary>
        ///<value>
        /// The Price charged.
        ///</value> 
        public decimal PriceCharged { get; set; }

        /// <summary>
        /// Gets or sets the COGS Amount.
        /// </summary>
        ///<value>
        /// The COGS Amount.
        ///</value> 
        public decimal COGSAmount { get; set; }

        /// <summary>
        /// Gets or sets the Discount Reason.
        /// </summary>
        ///<value>
        /// The Discount Reason.
        ///</value> 
        public string DiscountReason { get; set; }

        /// <summary>
        /// Gets or sets the Tax Amount.
        /// </summary>
        ///<value>
        /// The Tax Amount.
        ///</value> 
        public decimal TaxAmount { get; set; }

        /// <summary>
        /// Gets or sets the Product Manufacturer.
        /// </summary>
        ///<value>
        /// The Product Manufacturer.
        ///</value> 
        public string Manufacturer { get; set; }

        /// <summary>
        /// Gets or sets the Department.
        /// </summary>
        ///<value>
        /// The Department.
        ///</value> 
        public string Department { get; set; }

        /// <summary>
        /// Gets or sets the Item.
        /// </summary>
        ///<value>
        /// The Item.
        ///</value> 
        public string Item { get; set; }

        /// <summary>
        /// Gets or sets the Firearm Inventory.
        /// </summary>
        ///<value>
        /// The Firearm Inventory.
        ///</value> 
        public FirearmInventoryModel FirearmInventory { get; set; }

        /// <summary>
        /// Gets or sets the Product.
        /// </summary>
        ///<value>
        /// the Product.
        ///</value> 
        public ProductModel Product { get; set; }

        /// <summary>
        /// Gets or sets if the Order is a Quote.
        /// </summary>
        ///<value>
        /// if the Order is a Quote.
        ///</value> 
        public bool IsQuote { get; set; }

        /// <summary>
        /// Gets or sets if the Order is a Transfer Out.
        /// </summary>
        ///<value>
        /// if the Order is Transfer out.
        ///</value> 
        public bool IsTransferOut { get; set; }
    }
}
