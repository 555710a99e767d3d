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
       AdvancedShippingNotice = 5
    }
}
