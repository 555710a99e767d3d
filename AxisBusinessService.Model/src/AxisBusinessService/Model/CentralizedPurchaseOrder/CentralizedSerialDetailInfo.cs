/*
 * Per-unit serial record attached to a detail line: serial number, manufacturer, model, importer,
 * caliber, action type and description, plus optional barrel length and cost.
 */
using System;

namespace AxisBusinessService.Model.CentralizedPurchaseOrder
{
    public class CentralizedSerialDetailInfo
    {
        public String SerialNumber { get; set; }
        public String Manufacturer { get; set; }
        public String ManufacturerNbr { get; set; }
        public String Model { get; set; }
        public String Importer { get; set; }
        public String GaugeCaliber { get; set; }
        public String TypeOfAction { get; set; }
        public String FirearmDescription { get; set; }
        public Decimal? BarrelLength { get; set; }
        public Decimal? Cost { get; set; }
    }
}
