/*
 * Serial and descriptive details for one serialized item, carried in
 * CreatePurchaseOrderDetailInfo.SerialDetails. Barrel length and cost are nullable, so either may
 * be absent without using zero.
 */
namespace AxisBusinessService.Model.PurchaseOrderModel
{
    public class SerialDetailInfo
    {
        public string SerialNumber { get; set; }

        public string Manufacturer { get; set; }

        public string ManufacturerNbr { get; set; }

        public string Model { get; set; }

        public string Importer { get; set; }

        public string GaugeCaliber { get; set; }

        public string TypeOfAction { get; set; }

        public string FirearmDescription { get; set; }

        public decimal? BarrelLength { get; set; }
        public decimal? Cost { get; set; }
    }
}
