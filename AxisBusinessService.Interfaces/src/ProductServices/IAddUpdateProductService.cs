using System.Collections.Generic;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Model.Product;

namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// Imports one product row: adds the product or updates the one with its UPC.
    /// </summary>
    public interface IAddUpdateProductService : IBusinessService
    {
        /// <summary>
        /// Adds or updates the product of the row with the given active tax types; stock changes
        /// are queued as adjustments.
        /// </summary>
        void AddUpdateProduct(ProductImportModel model, IList<int> taxTypes, bool isBulkOperation);

        /// <summary>
        /// Writes the adjustments queued since the last call.
        /// </summary>
        void SaveAdjustments();
    }
}
