/*
 * Describes one serialized item on a transfer: UPC, serial number, maker, model, importer,
 * caliber, action and barrel length as text, and an optional cost.
 */
namespace UIModels.DataSync
{
    public class TransferOutSerialDetailModel
    {
        public string ProductUpc { get; set; }
        public string SerialNumber { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string Importer { get; set; }
        public string GaugeCaliber { get; set; }
        public string TypeOfAction { get; set; }
        /// <summary>
        /// Held as text, not a number.
        /// </summary>
        public string BarrelLength { get; set; }
        public decimal? Cost { get; set; }
    }
}
