/*
 * Adds a vendor, in and out dates, and an optional customer to a received serial item. DateOut and
 * CustomerId may be null.
 */
using System;

namespace AxisBusinessService.Model.DataModels
{
    public class SerialTrackModel : ReceivedSerialItemModel
    {
        public long SerialTrackId { get; set; }
        public int VendorId { get; set; }
        public DateTime DateIn { get; set; }
        public int? CustomerId { get; set; }
        public DateTime? DateOut { get; set; }
    }
}
