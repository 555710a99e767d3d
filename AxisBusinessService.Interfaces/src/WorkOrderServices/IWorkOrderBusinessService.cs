using System.Collections.Generic;
using System.Collections.ObjectModel;
using AxisBusinessService.Model.WorkOrders;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.WorkOrderServices
{
    /// <summary>
    /// Gunsmith work orders.
    /// </summary>
    public interface IWorkOrderBusinessService
    {
        /// <summary>
        /// Adds the work order products and applies pricing
        /// </summary>
        string AddWorkOrderProductsWithPricing(IEnumerable<Product> selectedProducts, Customer customer, TALLARIOEntities context, WorkOrder wo);

        /// <summary>
        /// Updates the quantity committed.
        /// </summary>
        void UpdateQuantityCommitted(TALLARIOEntities context, WorkOrderDetail detail);

        /// <summary>
        /// Gets the gunsmith work order details.
        /// </summary>
        ObservableCollection<GunsmithWorkOrderDetailsModel> GetGunsmithWorkOrderDetails(long workOrderId);

        /// <summary>
        /// Saves the work order.
        /// </summary>
        void SaveWorkOrder(GunsmithWorkOrdersModel model);

        /// <summary>
        /// Marks the delivered.
        /// </summary>
        void MarkDelivered(long workOrderId, int outCustomerId = 0);

        /// <summary>
        /// Adds the or update work order detail.
        /// </summary>
        void AddOrUpdateWorkOrderDetail(long workOrderId, long productId);

        /// <summary>
        /// Updates the work order details.
        /// </summary>
        bool UpdateWorkOrderDetails(GunsmithWorkOrderDetailsModel model);

        /// <summary>
        /// Works the order external repair out.
        /// </summary>
        bool WorkOrderExternalRepairOut(long workOrderId, int vendorId);

        /// <summary>
        /// Works the order external repair in.
        /// </summary>
        bool WorkOrderExternalRepairIn(long workOrderId);

        /// <summary>
        /// Works the order external repair in new.
        /// </summary>
        bool WorkOrderExternalRepairInNew(long workOrderId, string manufacturer, string model, string serialNumber, string gaugeCaliber, string typeOfAction, string importer);

        /// <summary>
        /// Unlocks the work order.
        /// </summary>
        void UnlockWorkOrder(WorkOrderLockRequest request);

        /// <summary>
        /// Locks the work order.
        /// </summary>
        WorkOrderLockResult LockWorkOrder(WorkOrderLockRequest request, bool initialLock = false);

        /// <summary>
        /// Gets the sales order lock minutes.
        /// </summary>
        int GetWorkOrderLockMinutes();
    }
}
