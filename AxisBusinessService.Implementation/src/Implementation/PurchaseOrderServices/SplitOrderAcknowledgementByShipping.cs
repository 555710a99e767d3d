/*
 * Splits a vendor order acknowledgement into one new purchase order for each distinct pair of
 * ShipFrom and ShipVia, then removes the original order. SplitOrderAcknowledgement stores the
 * acknowledgement, and the purchase order found by its PONumber, in fields that the helpers read.
 * ProcessSplit groups the filtered product acknowledgements and builds one order per group. Each
 * order is a clone of the original or, when none was found, newly created; it is saved and then
 * gets its group's items. Only after every group is done is the original deleted, along with its
 * received items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.PurchaseOrderServices;
using AxisBusinessService.Model.PurchaseOrderModel;
using AxisCommonModel;
using AxisDataService.Interfaces.PurchaseOrderServices;
using VALSAVEX.Common.Infrastructure.Resources;

namespace AxisBusinessService.Implementation.PurchaseOrderServices
{
    [Export(typeof(ISplitOrderAcknowledgementByShipping))]
    public class SplitOrderAcknowledgementByShipping : BusinessServiceBase, ISplitOrderAcknowledgementByShipping
    {
        /// <summary>
        /// Set at the start of each SplitOrderAcknowledgement call and read by the helpers, so
        /// calls on the same instance must not overlap.
        /// </summary>
        private OrderAcknowledgement _acknowledgement;
        /// <summary>
        /// Null when no purchase order matches the acknowledged PONumber. That decides whether
        /// split orders are cloned or created, and whether anything is deleted at the end.
        /// </summary>
        private PurchaseOrder _primaryPO;

        private IPurchaseOrderBusinessService _poBusinessService;

        /// <summary>
        /// Resolved from the service locator on first use and then cached for the life of this
        /// instance.
        /// </summary>
        protected IPurchaseOrderBusinessService POBusinessService
        {
            get
            {
                if (_poBusinessService == null)
                {
                    _poBusinessService = ServiceLocator.GetInstance<IPurchaseOrderBusinessService>();
                }
                return _poBusinessService;
            }
        }


        public IList<long> SplitOrderAcknowledgement(OrderAcknowledgement ack)
        {
            using (this.ServiceDataAccessHandle)
            {
                _acknowledgement = ack;
                _primaryPO =
                    DataServiceUnitOfWork.ResolveDataService<IPurchaseOrderDataService>()
                        .GetPurchaseOrderByPONumber(_acknowledgement.PONumber);


                var returnList = this.ProcessSplit(ack);
                // Deletion happens after every split order has been saved. With no filtered
                // product acknowledgements the returned list is empty, but a matched original is
                // still deleted.
                DeleteOriginalPO();
                return returnList;
            }
        }

        private IList<long> ProcessSplit(OrderAcknowledgement ack)
        {
            IList<long> purchaseOrderIDList = new List<long>();
            // Grouping is by the pair of values, so two lines with the same ShipFrom but different
            // ShipVia become separate orders.
            var poGroups =
                ack.FilteredProductAcknowledgements
                   .GroupBy(a => new { a.ShipFrom, a.ShipVia })
                   .ToList();
            foreach (var granularPOGroup in poGroups)
            {
                // IDs are collected in group order, so the returned list lines up with the order
                // of the groups.
                var purchaseOrderID = ProcessShippingGroup(granularPOGroup.ToList());
                purchaseOrderIDList.Add(purchaseOrderID);
            }
            return purchaseOrderIDList;
        }

        private void DeleteOriginalPO()
        {
            if (_primaryPO != null)
            {
                DataServiceUnitOfWork.ResolveDataService<IPurchaseOrderDataService>()
                    .DeletePO(_primaryPO.PurchaseOrderID, removeReceivedItems: true);
            }
        }


        private long ProcessShippingGroup(List<ProductAcknowledgement> list)
        {

            var newPO = CreatePurchaseOrderForShippingGroup(list);

            return newPO.PurchaseOrderID;

        }

        private PurchaseOrder CreatePurchaseOrderForShippingGroup(IList<ProductAcknowledgement> ackList)
        {
            var firstAck = ackList.First();
            // Example: PONumber 1234 with ShipFrom WEST and ShipVia UPS gives 1234-WEST-UPS, while
            // ZenlaNexPurchaseOrderNumber keeps the plain 1234.
            var poNumber = _acknowledgement.PONumber + "-" + firstAck.ShipFrom + "-" + firstAck.ShipVia;
            AddAckToZenlaNexASN(_acknowledgement.PONumber, firstAck.ShipFrom, firstAck.ShipVia);
            var purchaseOrder = _primaryPO == null ? CreateNewPOFromAcknowledgement(poNumber) : CopyFromExistingPO();
            purchaseOrder.AcknowledgmentDate = DateTime.Now;
            purchaseOrder.ZenlaNexPurchaseOrderNumber = _acknowledgement.PONumber;
            purchaseOrder.PurchaseOrderNumber = poNumber;
            purchaseOrder.POType = (short)Axis.Shared.Common.Enums.PurchaseOrderType.SystemCreatedByAcknowledgement;
            purchaseOrder.ZenlaNexStage = (short)AxisBusinessService.Model.Enums.EnumZenlaNexStage.AcknowledgementProcessed;
            HelperFunctions.SetCommonFields(purchaseOrder);
            // Only the clone is added here. An order from CreateNewPOFromAcknowledgement comes
            // from the purchase order service and is not added a second time.
            if (_primaryPO != null)
                DataServiceUnitOfWork.DataAccessService.Add(purchaseOrder);
            // Saving before items are added means the order carries its PurchaseOrderID as it
            // stands after saving, and AddItemsToPurchaseOrder sends that ID as
            // ExistingPurchaseOrderID.
            DataServiceUnitOfWork.Save();
            AddItemsToPurchaseOrder(purchaseOrder, ackList);
            return purchaseOrder;
        }

        private bool AddAckToZenlaNexASN(string poNumber, string shipFrom, string shipVia)
        {
            return POBusinessService.AddAckToZenlaNexASN(poNumber, shipFrom, shipVia);
        }

        private void AddItemsToPurchaseOrder(PurchaseOrder purchaseOrder, IList<ProductAcknowledgement> ackList)
        {
            var addItemsBO = ResolveBusinessService<IPurchaseOrderAddItemsBusinessService>(true);

            var request = new AddItemsToPurchaseOrderRequest();
            request.ExistingPurchaseOrderID = purchaseOrder.PurchaseOrderID;

            foreach (var ack in ackList)
            {
                request.CreatePurchaseOrderDetailInfoList.Add(CreatePurchaseOrderDetailInfoObject(ack));
            }
            addItemsBO.AddItemsToPurchaseOrder(request);
        }

        private CreatePurchaseOrderDetailInfo CreatePurchaseOrderDetailInfoObject(ProductAcknowledgement productAck)
        {
            // Each acknowledged line becomes one detail for its product, ordering the acknowledged
            // QtyAllocated.
            return new CreatePurchaseOrderDetailInfo()
            {
                ProductID = productAck.ProductID,
                QtyToOrder = productAck.QtyAllocated
            };
        }

        private PurchaseOrder CopyFromExistingPO()
        {
            // The clone starts with the original's field values, and the caller then overwrites
            // number, type, stage and acknowledgement date.
            return (PurchaseOrder)_primaryPO.Clone();
        }

        private PurchaseOrder CreateNewPOFromAcknowledgement(string poNumber)
        {
            var request = new CreatePurchaseOrderRequest()
            {
                VendorID = _acknowledgement.VendorID,
                PurchaseOrderType = (short)Axis.Shared.Common.Enums.PurchaseOrderType.SystemCreatedByAcknowledgement,
                PurchaseOrderNumber = poNumber,
            };

            var newPO = POBusinessService.CreatePurchaseOrder(request);
            // Reads the new order back by ID through this unit of work, falling back to the
            // returned object when the lookup gives null. It then sets OtherTrx to now and
            // PurchaseOrderDate to the acknowledgement's OrderDate.
            var purchaseOrder = DataServiceUnitOfWork.DataAccessService
                .GetById<PurchaseOrder>(newPO.PurchaseOrderID) ?? newPO;
            purchaseOrder.OtherTrx = DateTime.Now;
            purchaseOrder.PurchaseOrderDate = _acknowledgement.OrderDate;
            return purchaseOrder;
        }
    }
}
