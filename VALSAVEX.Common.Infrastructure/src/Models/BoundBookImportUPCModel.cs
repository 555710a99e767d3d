namespace VALSAVEX.Common.Infrastructure.Models
{
    /// <summary>
    /// One UPC of a bound-book import, checked against the products before the import runs.
    /// </summary>
    public class BoundBookImportUPCModel
    {
    }
}
