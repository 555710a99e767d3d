namespace AxisBusinessService.Model.DataModels
{
    using AxisCommonModel.Product;

    /// <summary>
    /// The sales order detail serial model class.
    /// </summary>
    public class SalesOrderDetailSerialModel : BaseModel
    {
        /// <summary>
        /// Gets or sets the SalesOrderDetail ID.
        /// </summary>
        ///<value>
        /// The SalesOrderDetail ID.
        ///</value> 
        public long SalesOrderDetailID { get; set; }

        /// <summary>
        /// Gets or sets the Inventory Number.
        /// </summary>
        ///<value>
        /// The Inventory Number.
        ///</value> 
        public int? InventoryNumber { get; set; }

        /// <summary>
        /// Gets or sets the Serial Track ID.
        /// </summary>
        ///<value>
        /// The Serial Track ID.
        ///</value> 
        public long? SerialTrackID { get; set; }

        /// <summary>
        /// Gets or sets the COGS Amount.
        /// </summary>
        ///<value>
        /// The COGS Amount.
        ///</value>
        public decimal COGSAmount { get; set; }

        /// <summary>
        /// Gets or sets the firearm manufacturer.
        /// </summary>
        /// <value>
        /// The manufacturer.
        /// </value>
        public string Manufacturer { get; set; }

        /// <summary>
        /// Gets or sets the Product.
        /// </summary>
        ///<value>
        /// the Product.
        ///</value> 
        public ProductModel Product { get; set; }
        
        /// <summary>
        /// Gets or sets the Firearm Inventory.
        /// </summary>
        ///<value>
        /// The Firearm Inventory.
        ///</value> 
        public FirearmInventoryModel FirearmInventory { get; set; }

        /// <summary>
        /// Gets or sets the Serial Track.
        /// </summary>
        ///<value>
        /// The Serial Track.
        ///</value> 
        public SerialTrackModel SerialTrack { get; set; }
    }
}
