/*
 * Describes one serialized unit within a receipt, linked by ReceivedItemId, with product, cost and
 * firearm details such as action, caliber, barrel length and importer.
 */
namespace AxisBusinessService.Model.DataModels
{
    /// <summary>
    /// Concrete Class ReceivedSerialItemModel
    /// </summary>
    public class ReceivedSerialItemModel : BaseModel
    {
        public long ReceivedItemId { get; set; }

        public string UPC { get; set; }

        public string Description { get; set; }

        public string Manufacturer { get; set; }

        public string SerialNumber { get; set; }

        public string CustomerName { get; set; }

        public long ProductId { get; set; }

        public decimal? Cost { get; set; }
        
        /// <summary>
        /// Virtual so FirearmInventoryModel can override it with a getter that returns an empty
        /// string for null; GaugeCaliber is overridden the same way.
        /// </summary>
        public virtual string TypeOfAction { get; set; }

        public string Model { get; set; }

        public string VendorPartNumber { get; set; }

        public string Importer { get; set; }
        public decimal? BarrelLength { get; set; }
        public virtual string GaugeCaliber { get; set; }
        public bool IsForm331012Firearm { get; set; }
        public string ManufacturerNbr { get; set; }
        
        public bool IsManufacturingBoundBook { get; set; }
    }
}
