using AxisCommonModel;
using OrderImporter;
using TALLARIO.DataLayer;

namespace AxisDataConversion.Interfaces.OrderASNConversion
{
    /// <summary>
    /// Converts an advance ship notice received from the vendor web service to the internal ASN.
    /// </summary>
    public interface IOrderASNConverterWCF
    {
        /// <summary>
        /// Converts the web-service ASN.
        /// </summary>
        OrderASN ConvertToInternalFormat(ASN asn, Vendor vendor);
    }
}
