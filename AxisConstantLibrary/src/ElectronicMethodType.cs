using System.ComponentModel.DataAnnotations;

namespace AxisConstantLibrary
{
    /// <summary>
    /// Values are explicit and not in numeric order, so they are stored by number. MANUAL is 10000
    /// and GearfireApi is 4001.
    /// </summary>
    public enum ElectronicMethodType
    {
        FTP = 1000,
        EMAIL = 2000,
        MANUAL = 10000,
        WCF = 3000,
        GearfireApi = 4001,
        /// <summary>
        /// ZenlaNex orders placed by e-mail.
        /// </summary>
        ZENLANEXEMAIL = 2001,
        /// <summary>
        /// Orders placed through an EDI web portal.
        /// </summary>
        EDIWEB = 5000
    }
}
