/*
 * Copies the summary fields of a purchase order model onto a new merge purchase order model as an
 * extension method, so callers can write poModel.ToMergeModel().
 */
using Axis.WPF.Common.Dialogs.Models;
using AxisBusinessService.Model.Receiving;
using UIModels.Receiving;

namespace AxisBusinessService.Implementation.ReceivingService
{
    /// <summary>
    /// Mapps different models
    /// </summary>
    public static class MergePurchaseOrderMapper
    {
        /// <summary>
        /// Converts a PurchaseOrderModel to a MergePurchaseOrderModel.
        /// </summary>
        /// <param name="poModel">A PurchaseOrderModel object.</param>
        /// <returns>A MergePurchaseOrderModel object.</returns>
        public static MergePurchaseOrderModel ToMergeModel(this PurchaseOrderModel poModel)
        {
            // A null purchase order maps to null instead of throwing, so callers must check the
            // result.
            if(poModel == null) return null;

            // Each listed property is copied one to one, and any property not named here keeps the
            // merge model's default.
            return new MergePurchaseOrderModel
            {
                ReceivedStatusDisplay = poModel.ReceivedStatusDisplay,
                PurchaseOrderDate = poModel.PurchaseOrderDate,
                PurchaseOrderNumber = poModel.PurchaseOrderNumber,
                VendorOrderNumber = poModel.VendorOrderNumber,
                ShipDate = poModel.ShipDate,
                ShipVia = poModel.ShipVia,
                ZenlaNexStage = poModel.ZenlaNexStage,
                OrderTotal = poModel.OrderTotal,
                UpdateUserName = poModel.UpdateUserName,
                EmployeeLastName = poModel.EmployeeLastName,
                PurchaseOrderID = poModel.PurchaseOrderID,
            };
        }
    }

}
