using System;
using System.Collections.Generic;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Model.DataModels;
using TALLARIO.DataLayer;
using UIModels.Reports;

namespace AxisBusinessService.Interfaces.SpecialOrderServices
{
    /// <summary>
    /// Links special order lines to the purchase order lines that bring their items.
    /// </summary>
    public interface ISpecialOrderBusinessService : IBusinessService
    {
        /// <summary>
        /// Matches the received quantity of a purchase order line to its special order lines and
        /// e-mails the customers whose items arrived.
        /// </summary>
        void LinkPurchaseOrderToSpecialOrder(ReceivedItem receivedItem);

        /// <summary>
        /// Moves the special order lines of a purchase order line to another line.
        /// </summary>
        void UpdateSpecialOrderWithNewPODetailID(long purchaseOrderDetailID, long newPODetailID);

        /// <summary>
        /// Links one special order line to the purchase order line.
        /// </summary>
        void UpdateSpecialOrderWithNewPODetailIDByID(long specialOrderDetailID, long newPODetailID);

        /// <summary>
        /// Unlinks the special order lines, keeping their current purchase order line as the
        /// original one.
        /// </summary>
        void RemovePurchaseOrderLinks(List<SpecialOrderDetail> specialOrderDetails);

        /// <summary>
        /// Resets the special order lines linked to the purchase order line.
        /// </summary>
        void RemovePurchaseOrderDetail(PurchaseOrderDetail podItem);

        IProductBusinessService ProductBusinessService { get; }

        CustomerModel GetSpecialOrderCustomerByPurchaseOrderDetailId(long purchaseOrderDetailId);

        List<SpecialOrderDetailModel> GetPendingSpecialOrderDetailsByProductId(long productId);

        void UpdateSpecialOrderDetail(SpecialOrderDetailModel model);

        ICollection<CustomerModel> GetAllSpecialOrderCustomersByPurchaseOrderDetailId(long purchaseOrderDetailId);

        IList<SpecialOrderReportUIModel> GetOpenSpecialOrdersByDateRange(DateTime startDate, DateTime endDate, bool showOutstandingOnly);
    }
}
