/*
 * Builds a ReceivingPrintingResponse of print labels for received purchase order lines, starting
 * from a whole purchase order, a vendor invoice or a single invoice item. Each public method opens
 * ServiceDataAccessHandle, collects the relevant PurchaseOrderDetail records and passes each to
 * ProcessPurchaseOrderDetail. That method sends firearm products through a firearm inventory
 * lookup per received item and all other products straight to PrintlabelHelper.SetPrintLabels.
 * Every label lands in the single _receivingResponse field, which is never reset, so a second call
 * on the same instance adds to the labels of the first.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Implementation.Helpers;
using AxisBusinessService.Interfaces.FirearmServices;
using AxisBusinessService.Interfaces.PrintingServices;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.ReceivingModels;
using AxisCommonModel.Views;
using AxisDataService.Interfaces.InvoicingServices;
using AxisDataService.Interfaces.PurchaseOrderServices;
using InvoicedItem = AxisCommonModel.Views.InvoiceItemProductInfoView;

namespace AxisBusinessService.Implementation.PrintingServices
{
    [Export(typeof(IReceivingPrintingBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ReceivingPrintingBusinessService : BusinessServiceBase, IReceivingPrintingBusinessService
    {
        /// <summary>
        /// Shared accumulator that every helper writes into; each public method returns this same
        /// object rather than a new one.
        /// </summary>
        ReceivingPrintingResponse _receivingResponse = new ReceivingPrintingResponse();

       


        public ReceivingPrintingResponse GetPrintLabelsByPurchaseOrder(long purchaseOrderId)
        {
            using (ServiceDataAccessHandle)
            {
                 AddLabelByPurchaseOrder(purchaseOrderId);
                return _receivingResponse;
            }
        }

        public ReceivingPrintingResponse GetPrintLabelsByInvoiceId(long invoiceId)
        {
            using (ServiceDataAccessHandle)
            {
                var invoiceDataService = ResolveDataService<IInvoicingDataService>();
                IEnumerable<InvoiceItemProductInfoView> invoicedItems = invoiceDataService.GetInvoicedItemsByVendorInvoiceId(invoiceId);
                // Several invoice items can point at the same purchase order detail, so Distinct
                // keeps it from being labeled twice: items listing {5, 7} and {7} give details 5
                // and 7 only.
                List<long> poDetailIds=invoicedItems.SelectMany(i => i.PurchaseOrderDetailIdList).Distinct().ToList();

                var pdService = ResolveDataService<IPurchaseOrderDetailDataService>();
                foreach (long podId in poDetailIds)
                {
                    // The detail is loaded together with its purchase order because label building
                    // needs both.
                    PurchaseOrderDetail pd = pdService.GetDetailAndPurchasedOrderById(podId);
                    ProcessPurchaseOrderDetail(pd, pd.PurchaseOrder);
                }

                return _receivingResponse;
            }
        }

        public ReceivingPrintingResponse GetPrintLabelsByInvoiceItemId(long invoiceItemId)
        {
            using (ServiceDataAccessHandle)
            {
                var invoiceDataService = ResolveDataService<IInvoicingDataService>();
                InvoicedItem invoicedItem = invoiceDataService.GetInvoicedItemByItemId(invoiceItemId);
                // Distinct drops ids repeated within this one item's list.
                List<long> poDetailIds = invoicedItem.PurchaseOrderDetailIdList.Distinct().ToList();

                var pdService = ResolveDataService<IPurchaseOrderDetailDataService>();
                foreach (long podId in poDetailIds)
                {
                    PurchaseOrderDetail pd = pdService.GetDetailAndPurchasedOrderById(podId);
                    ProcessPurchaseOrderDetail(pd, pd.PurchaseOrder);
                }

                return _receivingResponse;
            }
        }


        private void AddLabelByPurchaseOrder(long purchaseOrderId)
        {
           
            var purchaseOrder = DataServiceUnitOfWork.DataAccessService.GetById<PurchaseOrder>(purchaseOrderId);
            // Only active lines with some quantity received get labels; the invoice-based paths
            // apply no such filter.
            foreach (var pod in purchaseOrder.PurchaseOrderDetails.Where(x => x.Active && x.QtyReceived > 0))
            {
                ProcessPurchaseOrderDetail(pod, purchaseOrder);
            }
        }

        private void ProcessPurchaseOrderDetail(PurchaseOrderDetail pod, PurchaseOrder purchaseOrder)
        {
            // Firearms are labeled per received item with inventory data, other products once per
            // detail.
            if (pod.Product.IsFirearm)
            {
                ProcessFirearmReceivedItem(purchaseOrder,pod);
            }
            else
            {
                PrintlabelHelper.SetPrintLabels(_receivingResponse, pod, purchaseOrder);
            }
        }

        private void ProcessFirearmReceivedItem(PurchaseOrder purchaseOrder, PurchaseOrderDetail pod)
        {
            // One pass per active received item, so a line received in three shipments produces
            // three label calls.
            foreach (var receivedItem in pod.ReceivedItems.Where(x => x.Active))
            {
                List<FirearmInventoryModel> models = ResolveBusinessService<IFirearmInventoryBusinessService>(true).GetInboundReceivedFirearmByReceivedItemId(receivedItem.ReceivedItemID);

                // With no inbound firearm inventory found for the received item, a standard label
                // is made; otherwise the firearm labels also carry the received item's price.
                if (models == null || models.Count == 0)
                {
                    PrintlabelHelper.SetPrintLabels(_receivingResponse, pod, purchaseOrder);
                }
                else
                {
                    PrintlabelHelper.SetPrintLabelsForFirearms(_receivingResponse, pod, purchaseOrder, models.ToList(), receivedItem.Price);
                }
            }
        }
    }
}
