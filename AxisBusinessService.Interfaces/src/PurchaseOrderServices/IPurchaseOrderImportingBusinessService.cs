using System.Collections.Generic;
using AxisBusinessService.Model.PurchaseOrderModel;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices
{
    /// <summary>
    /// Fills the product ids of imported purchase order lines.
    /// </summary>
    public interface IPurchaseOrderImportingBusinessService
    {
        /// <summary>
        /// Fills in ProductID on each detail whose UPC matches a product in the current store.
        /// Details with no match keep their existing ProductID.
        /// </summary>
        void AddProductIdsToCreatePODetailInfo(List<CreatePurchaseOrderDetailInfo> details);
    }
}
