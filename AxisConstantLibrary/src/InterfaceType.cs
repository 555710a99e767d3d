namespace AxisConstantLibrary
{
    /// <summary>
    /// Vendor interface kinds, with explicit values for storage.
    /// </summary>
    public enum InterfaceType
    {
       SubmitPO = 1,
       POAcknowledgement = 2,
       VendorCatalogUpdate = 3,
       SubmitFenveNorTestPO = 4,
       AdvancedShippingNotice = 5,
       /// <summary>
       /// Ordering through the vendor's web site (the FenveNor WCF ordering method).
       /// </summary>
       AxisWebSite = 6,
       /// <summary>
       /// Ordering through a web API client (the Gearfire purchase order API).
       /// </summary>
       WebClient = 7
    }
}
