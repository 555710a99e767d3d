using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.InventoryManagement.Model;

namespace AxisDataService.InventoryManagement.Interfaces
{
    /// <summary>
    /// Data service contract of InventoryItemDataService: products for export, add.
    /// </summary>
    public interface IInventoryItemDataService : IDataService, IDataServiceInitialize
    {
        IEnumerable<InventoryItemExportResponse> GetProductsForExport();
    }
}
