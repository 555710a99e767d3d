namespace AxisBusinessService.Model.DataModels
{
    using System.Collections.Generic;
    using Enums;

    /// <summary>
    /// Concrete Class ReturnedItemModel
    /// </summary>
    public class ReturnedItemModel : BaseModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReturnedItemModel" /> class.
        /// </summary>
        public ReturnedItemModel()
        {
            // Both lists start empty, so a return with no serial items has empty lists, not null.
            ReturnedFirearms = new List<ReturnedFirearmModel>();
            ReturnedSerializedNonFirearms = new List<SerialTrackModel>();
        }
        /// <summary>
        /// Gets or sets the vendor return identifier.
        /// </summary>
        /// <value>
        /// The vendor return identifier.
        /// </value>
        public long VendorReturnID { get; set; }

        /// <summary>
        /// Gets or sets the purchase order detail identifier.
        /// </summary>
        /// <value>
        /// The purchase order detail identifier.
        /// </value>
        public long? PurchaseOrderDetailId { get; set; }

        /// <summary>
        /// Gets or sets the UPC.
        /// </summary>
        /// <value>
        /// The UPC.
        /// </value>
        public string UPC { get; set; }

        /// <summary>
        /// Gets or sets the product description.
        /// </summary>
        /// <value>
        /// The product description.
        /// </value>
        public string ProductDescription { get; set; }

        /// <summary>
        /// Gets or sets the quantity returned.
        /// </summary>
        /// <value>
        /// The quantity returned.
        /// </value>
        public int QuantityReturned { get; set; }

        /// <summary>
        /// Gets or sets the reason.
        /// </summary>
        /// <value>
        /// The reason.
        /// </value>
        public string Reason { get; set; }

        /// <summary>
        /// Gets or sets the returned by.
        /// </summary>
        /// <value>
        /// The returned by.
        /// </value>
        public int ReturnedBy { get; set; }

        /// <summary>
        /// Gets or sets the shipping paid by.
        /// </summary>
        /// <value>
        /// The shipping paid by.
        /// </value>
        public ShippingPaidBy ShippingPaidBy { get; set; }

        /// <summary>
        /// Gets or sets the system purchase order purchase order detail identifier.
        /// </summary>
        /// <value>
        /// The system purchase order purchase order detail identifier.
        /// </value>
        public long? SystemPOPurchaseOrderDetailId { get; set; }

        /// <summary>
        /// Gets or sets the vo h adjustment.
        /// </summary>
        /// <value>
        /// The vo h adjustment.
        /// </value>
        public decimal VOHAdjustment { get; set; }

        /// <summary>
        /// Gets or sets the vendor action.
        /// </summary>
        /// <value>
        /// The vendor action.
        /// </value>
        public VendorAction VendorAction { get; set; }

        /// <summary>
        /// Gets or sets the purchase order.
        /// </summary>
        /// <value>
        /// The purchase order.
        /// </value>
        public PurchaseOrderModel AssociatedPurchaseOrder { get; set; }

        /// <summary>
        /// Gets or sets the returned firearms.
        /// </summary>
        /// <value>
        /// The returned firearms.
        /// </value>
        public List<ReturnedFirearmModel> ReturnedFirearms { get; set; }

        /// <summary>
        /// Gets or sets the returned serialized non firearms.
        /// </summary>
        /// <value>
        /// The returned serialized non firearms.
        /// </value>
        public List<SerialTrackModel> ReturnedSerializedNonFirearms { get; set; }
    }
}
