using AxisCommonModel;
using TALLARIO.DataLayer;

namespace AxisDataConversion.Interfaces.OrderAcknowledgementConversion
{
    /// <summary>
    /// Converts a vendor's acknowledgement text (FTP) to the internal acknowledgement.
    /// </summary>
    public interface IOrderAcknowledgementConverter
    {
        /// <summary>
        /// Converts one acknowledgement line from the vendor.
        /// </summary>
        OrderAcknowledgement ConvertToInternalFormat(string data, Vendor vendor);
    }
}
