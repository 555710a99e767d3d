namespace AxisDataConversion.Implementation.VendorCatalog
{
    using System.ComponentModel.Composition;
    using AxisCommonModel;
    using AxisDataConversion.Interfaces.VendorCatalog;

    /// <summary>
    /// LowMemoryExcelCatalogConverter implementation
    /// </summary>
    [Export("LowMemoryExcelCatalogConverter", typeof(ICatalogConverter))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class LowMemoryExcelCatalogConverter : ICatalogConverter
    {
        /// <summary>
        /// These indices are 1-based and follow the same column order as CatalogField in
        /// OpenXmlCatalogConverter, from part to pkgqty.
        /// </summary>
        private const int partIndex = 1;
        private const int factoryIndex = 2;
        private const int shortDescIndex = 3;
        private const int longDescIndex = 4;
        private const int sizeIndex = 5;
        private const int colorIndex = 6;
        private const int measIndex = 7;
        private const int ctlgpageIndex = 8;
        private const int classIndex = 9;
        private const int mfgIndex = 10;
        private const int upcIndex = 11;
        private const int costIndex = 12;
        private const int retailIndex = 13;
        private const int weightIndex = 14;
        private const int pkgqtyIndex = 15;
    }
}
