namespace AxisDataService.Interfaces.FirearmServices
{
    /// <summary>
    /// Tells whether products are recorded in the firearm bound book.
    /// </summary>
    public interface IBoundBookBusinessService
    {
        /// <summary>
        /// True when an active inventory row with this UPC exists for the current company and store
        /// and has a nonzero bound book number.
        /// </summary>
        bool IsProductInBoundBook(string upc);
    }
}
