using AxisCommonModel;
using OrderImporter;
using TALLARIO.DataLayer;

namespace AxisDataConversion.Interfaces.OrderAcknowledgementConversion
{
    /// <summary>
    /// Converts an acknowledgement received from the vendor web service to the internal acknowledgement.
    /// </summary>
    public interface IOrderAcknowledgementConverterWCF
    {
        /// <summary>
        /// Converts the web-service acknowledgement; null when it is not a new acknowledgement.
        /// </summary>
        OrderAcknowledgement ConvertToInternalFormat(Acknowledgments acknowledgementResponseAcknowledgement, Vendor vendor);

        /// <summary>
        /// Records the acknowledgement header so that it is not processed twice.
        /// </summary>
        void AddAckToZenlaNexAcknowledgement(Acknowledgments acknowledgementResponseAcknowledgement);

        /// <summary>
        /// Gets the UPC of the product cross-referenced to the vendor part number.
        /// </summary>
        string GetUpcByVendorPartNumber(string vendorPartNumber);
    }
}
