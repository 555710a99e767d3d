/*
 * Describes a serial-numbered item tied to a product, a vendor and an intake date.
 */
using System;

namespace TALLARIO.DataLayer.Interfaces
{
    public interface ISerialTrack
    {
        string SerialNumber { get; set; }
        long ProductID { get; set; }
        int VendorID { get; set; }
        DateTime DateIn { get; set; }
    }
}
