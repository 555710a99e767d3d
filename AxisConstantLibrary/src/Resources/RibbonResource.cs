namespace AxisConstantLibrary.Resources
{
    /// <summary>
    /// Texts shown on the ribbon and in the headers of the screens it opens.
    /// </summary>
    public static class RibbonResource
    {
        public static string VendorList
        {
            get { return "Vendor List"; }
        }
    }
}
