using System;
using System.Collections.Generic;
using AxisBusinessService.Model.PurchaseOrderModel;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices
{
    /// <summary>
    /// Turns imported purchase order rows into order lines with their sales and last vendor.
    /// </summary>
    public interface IPurchasingPurchaseOrderImportService
    {
        PurchasingPurchaseOrderDataModel GetModel(PurchasingPOImportModel importedModel, DateTime dateStart, DateTime dateEnd);

        IEnumerable<PurchasingPurchaseOrderDataModel> GetModel(IEnumerable<PurchasingPOImportModel> importedModels, DateTime dateStart, DateTime dateEnd);
    }
}
