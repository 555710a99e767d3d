/*
 * Turns an advance shipping notice (ASN) into a saved purchase order and reconciles it with any
 * existing purchase order whose number matches the ASN's acknowledged PO number. ProcessASN is the
 * only entry point. It sets _asn and _primaryPO, and the private helpers read them, so it must run
 * before any helper. When a matching PO exists, its special order links are captured first, a
 * clone becomes the new PO, and the original's line quantities are reduced. The original's lines
 * are then removed, its special orders are relinked to the new lines, and it is deleted once it
 * has no active line. Otherwise a fresh PO is built from the vendor and the current store.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

using TALLARIO.DataLayer;


using AxisBaseBusinessService.Implementation;

using AxisBusinessService.Implementation.Helpers;
using AxisBusinessService.Interfaces.PurchaseOrderServices;
using AxisBusinessService.Interfaces.ReceivingServices;
using AxisBusinessService.Interfaces.SpecialOrderServices;
using AxisBusinessService.Model.PurchaseOrderModel;
using AxisBusinessService.Model.ReceivingModels;
using AxisCommonModel;

using AxisConstantLibrary;

using AxisDataService.Interfaces.CompanyStore;
using AxisDataService.Interfaces.PurchaseOrderServices;
using AxisDataService.Interfaces.SpecialOrder;

using AxisExceptionTypes;


using VALSAVEX.Common.Infrastructure.Resources;

using Microsoft.Practices.ServiceLocation;


namespace AxisBusinessService.Interfaces.PurchaseOrderServices.ASN
{
    /// <summary>
    /// MEF's NonShared policy gives each import its own instance, which keeps the per-call state
    /// held in the fields below separate between users.
    /// </summary>
    [Export(typeof(IProcessOrderASN))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProcessOrderASN : BusinessServiceBase, IProcessOrderASN
    {
        /// <summary>
        /// ProcessASN sets this. SumQuantitiesInAsn later replaces its ProductASNs list with merged
        /// entries.
        /// </summary>
        private OrderASN _asn;

        /// <summary>
        /// The existing PO found by the ASN's acknowledged PO number, or null when none matched.
        /// AdjustAck lowers its detail quantities, and DeleteOriginalPO may delete it.
        /// </summary>
        private PurchaseOrder _primaryPO;

        private IPurchaseOrderAddItemsBusinessService _purchaseOrderAddItemsBusinessService;

        private ISpecialOrderBusinessService _salesOrderBusinessService;

        private ISpecialOrderDataService _salesOrderDataService;
        /// <summary>
        /// Special order details linked to the primary PO's lines. Each entry is removed once
        /// AdjustSpecialOrders relinks it, so no detail is linked twice.
        /// </summary>
        private List<SpecialOrderDetail> _specialOrderDetails = new List<SpecialOrderDetail>();

        public ProcessOrderASN()
        {
            _salesOrderBusinessService = ServiceLocator.GetInstance<ISpecialOrderBusinessService>();

            _salesOrderDataService = DataServiceUnitOfWork.ResolveDataService<ISpecialOrderDataService>();

            _purchaseOrderAddItemsBusinessService = ResolveBusinessService<IPurchaseOrderAddItemsBusinessService>(true);
        }

        /// <summary>
        /// Everything runs inside one data-access handle. The final Save commits the quantity
        /// reductions, removals and deletion made after the new PO's own saves.
        /// </summary>
        public void ProcessASN(OrderASN asn, Vendor vendor)
        {
            using (ServiceDataAccessHandle)
            {
                _asn = asn;
                _primaryPO = GetPOByAckPONumber(_asn.AckPurchaseOrderNumber);

                if (_primaryPO != null)
                {
                    // The links must be read here, while the primary PO still has its lines;
                    // AddItemsToPOFromASN later removes those lines.
                    CreateSpecialOrderDetailsList(_primaryPO);
                    CreatePOFromASN(CopyFromAcknowledgedPO());
                    // Runs after the new PO and its items exist. It deletes the original only when
                    // none of its details is active any more.
                    DeleteOriginalPO();
                }
                else
                {
                    CreatePOFromASN(BuildPOFromASN(vendor));
                }

                DataServiceUnitOfWork.Save();
            }
        }



        private PurchaseOrder GetPOByAckPONumber(string poNumber)
        {
            return DataServiceUnitOfWork.ResolveDataService<IPurchaseOrderDataService>().GetPurchaseOrderByPONumber(poNumber);
        }

        /// <summary>
        /// The PO is added and saved before its items are added, because AddItemsToPOFromASN reads
        /// purchaseOrder.PurchaseOrderID for the add-items request.
        /// </summary>
        private void CreatePOFromASN(PurchaseOrder purchaseOrder)
        {
            DataServiceUnitOfWork.DataAccessService.Add(purchaseOrder);
            HelperFunctions.SetCommonFields(purchaseOrder);
            DataServiceUnitOfWork.Save();

            AddItemsToPOFromASN(purchaseOrder);
        }

        /// <summary>
        /// Keeps the acknowledged PO's vendor, bill-to and other cloned values, and overwrites only
        /// the number, vendor order, dates, type, stage and ship-via from the ASN. Unlike
        /// BuildPOFromASN, it doesn't set ZenlaNexPurchaseOrderNumber, so that field keeps whatever
        /// the clone carries.
        /// </summary>
        private PurchaseOrder CopyFromAcknowledgedPO()
        {
            var retVal = (PurchaseOrder)_primaryPO.Clone();
            retVal.PurchaseOrderNumber = _asn.PONumber;
            retVal.VendorOrderNo = _asn.VendorOrderNumber;
            retVal.ShipDate = _asn.ShipDateTime;
            retVal.ASNDate = System.DateTime.Now;
            retVal.POType = (short)Axis.Shared.Common.Enums.PurchaseOrderType.SystemCreatedByASN;
            retVal.ZenlaNexStage = (short)AxisBusinessService.Model.Enums.EnumZenlaNexStage.ASNProcessed;
            retVal.ShipVia = _asn.ShipVia;
            return retVal;
        }

        /// <summary>
        /// Used when no acknowledged PO matches. The bill-to fields come from the current store's
        /// preferred address, and the vendor ID and terms come from the passed vendor.
        /// </summary>
        private PurchaseOrder BuildPOFromASN(Vendor vendor)
        {
            var store = DataServiceUnitOfWork.DataAccessService.GetById<CompanyStore>(StoreId);
            var storeAddress = DataServiceUnitOfWork.ResolveDataService<ICompanyStoreDataService>().GetPreferredAddress(store);
            var purchaseOrder = new PurchaseOrder()
            {
                PurchaseOrderNumber = _asn.PONumber,
                EmployeeID = ApplicationSettingsHelper.GetEmployeeId(),
                VendorID = vendor.VendorID,
                PurchaseOrderDate = _asn.OrderDate,
                ShipToStoreID = StoreId,
                Terms = new string(vendor.VendorTerms.Take(200).ToArray()),
                EstimatedShippingAmount = 0.0M,
                Active = true,
                ShipDate = _asn.ShipDateTime,
                BillToName = store.StoreName,
                BillToAddr1 = storeAddress.Address1,
                BillToAddr2 = storeAddress.Address2,
                BillToAddrCity = storeAddress.AddressCity,
                BillToAddrState = storeAddress.AddressState,
                BillToAddrZip = storeAddress.AddressZip,
                BillToAddrCountry = storeAddress.AddressCountry,
                OtherTrx = System.DateTime.Now,
                VendorOrderNo = _asn.VendorOrderNumber,
                ASNDate = System.DateTime.Now,
                POType = (short)Axis.Shared.Common.Enums.PurchaseOrderType.SystemCreatedByASN,
                ZenlaNexStage = (short)AxisBusinessService.Model.Enums.EnumZenlaNexStage.ASNProcessed,
                ShipVia = _asn.ShipVia,
                ZenlaNexPurchaseOrderNumber = _asn.ZenlaNexPONumber
            };

            HelperFunctions.SetCommonFields(purchaseOrder);
            return purchaseOrder;
        }

        /// <summary>
        /// Sends one request for all merged ASN lines. For each detail the add-items service
        /// returns, it then writes a received-item record where allowed and lowers the matching
        /// acknowledged line.
        /// </summary>
        private void AddItemsToPOFromASN(PurchaseOrder purchaseOrder)
        {
            var request = new AddItemsToPurchaseOrderRequest();
            request.ExistingPurchaseOrderID = purchaseOrder.PurchaseOrderID;

            // Merging first means each product and cost pair yields exactly one detail line in the
            // request.
            SumQuantitiesInAsn();

            foreach (var productAsn in _asn.ProductASNs)
            {
                request.CreatePurchaseOrderDetailInfoList.Add(CreatePurchaseOrderDetailInfoObject(productAsn));
            }

            var retval = _purchaseOrderAddItemsBusinessService.AddItemsToPurchaseOrder(request);

            foreach (var purchaseOrderDetail in retval.PurchaseOrderDetails)
            {
                // Firearms and serialized non-firearm products get no received-item record here,
                // but AdjustAck still runs for them below.
                if (purchaseOrderDetail.Product.IsFirearm == false && purchaseOrderDetail.Product.IsSerialNonFireArm == false)
                {
                    var receivingItem = new SaveReceivingItemRequest()
                    {
                        PurchaseOrderDetailId = purchaseOrderDetail.PurchaseOrderDetailID,
                        QtyReceivedInThisRound = purchaseOrderDetail.QtyReceived ?? 0,
                        Price = purchaseOrderDetail.Product.Price,
                        ReceivedCost = purchaseOrderDetail.EstimatedCost ?? 0.00M
                    };

                    var receivedItem = ReceivingHelper.CreateReceivedItem(receivingItem);
                    HelperFunctions.SetCommonFields(receivedItem, false);

                    DataServiceUnitOfWork.DataAccessService.Add(receivedItem);
                }


                AdjustAck(purchaseOrderDetail);
            }

            // Persists the received items and the acknowledged-quantity reductions before the
            // primary PO's details are removed.
            SaveChanges();

            // ToList passes a separate list, not the live PurchaseOrderDetails collection.
            DataServiceUnitOfWork.ResolveDataService<IPurchaseOrderDataService>().RemoveListOfPurchaseOrderDetails(_primaryPO.PurchaseOrderDetails.ToList());

            // Relinking is skipped when the add returned no details or no special orders were
            // linked to the original PO.
            if (retval.PurchaseOrderDetails.Any() && _specialOrderDetails.Any())
            {
                AdjustSpecialOrders(retval.PurchaseOrderDetails);
            }
        }

        /// <summary>
        /// Groups the ASN lines by product and cost and sums QtyAllocated, which also becomes
        /// QtyOrdered; the lines' own QtyOrdered values are dropped. For example, product 5 at cost
        /// 10 with 2 and 3 allocated, plus product 5 at cost 12 with 1, gives two lines: (5, 10,
        /// qty 5) and (5, 12, qty 1).
        /// </summary>
        private void SumQuantitiesInAsn()
        {
            var sumByProduct =
                _asn.ProductASNs.GroupBy(
                    p => new
                             {
                                 ProductID = p.ProductID,
                                 Cost = p.Cost
                             },
                    (productId, product) => new
                                                {
                                                    productASN = productId,
                                                    Qty = product.Sum(p => p.QtyAllocated)
                                                });

            // GroupBy runs lazily, but it already holds the old list object. Replacing the
            // property therefore doesn't change what the foreach below groups.
            _asn.ProductASNs = null;
            _asn.ProductASNs = new List<ProductASN>();
            foreach (var v in sumByProduct)
            {
                var productAsn = new ProductASN
                                     {
                                         ProductID = v.productASN.ProductID,
                                         QtyAllocated = v.Qty,
                                         QtyOrdered = v.Qty,
                                         Cost = v.productASN.Cost
                                     };
                _asn.ProductASNs.Add(productAsn);
            }
        }

        /// <summary>
        /// Adjusts the existing ACK.
        /// </summary>
        /// <param name="purchaseOrderDetail">
        /// The purchase order detail.
        /// </param>
        private void AdjustAck(PurchaseOrderDetail purchaseOrderDetail)
        {
            if (_primaryPO == null)
            {
                return;
            }

            // Only the first active detail with the same product is reduced. For example, an
            // acknowledged quantity of 10 less a new line of 4 leaves 6.
            var podToAdjust =
                _primaryPO.PurchaseOrderDetails.FirstOrDefault(pod => pod.ProductID == purchaseOrderDetail.ProductID && pod.Active);

            if (podToAdjust != null)
            {
                podToAdjust.QtyOrdered -= purchaseOrderDetail.QtyOrdered;
            }
        }

        private CreatePurchaseOrderDetailInfo CreatePurchaseOrderDetailInfoObject(ProductASN productASN)
        {
            // The ASN cost fills EstimatedCost, UnitCost and Price alike, and QtyToOrder is the
            // merged quantity.
            var createPurchaseOrderDetailInfo = new CreatePurchaseOrderDetailInfo
            {
                ProductID         = productASN.ProductID,
                QtyReceived       = 0,
                QtyToOrder        = productASN.QtyOrdered,
                EstimatedCost     = productASN.Cost,
                UnitCost          = productASN.Cost,
                Price             = productASN.Cost
            };

            return createPurchaseOrderDetailInfo;
        }

        private void DeleteOriginalPO()
        {
            if (_primaryPO != null)
            {
                try
                {
                    if (!_primaryPO.PurchaseOrderDetails.Any(pod => pod.Active))
                    {
                        DataServiceUnitOfWork.ResolveDataService<IPurchaseOrderDataService>().DeletePO(_primaryPO.PurchaseOrderID, true);
                    }
                }
                catch
                {
                    // Any failure in the check or the delete is replaced by this exception, which
                    // carries the trimmed PO number. The original exception is not attached to it.
                    throw new BusinessServiceException("Unable to replace primary purchase order with ASN for " + _primaryPO.PurchaseOrderNumber.Trim(), ExceptionSeverityLevel.Handled);
                }
            }
        }

        private void CreateSpecialOrderDetailsList(PurchaseOrder po)
        {
            // Clearing first keeps entries from a previous call on this instance out of the list.
            // A null result for a detail adds nothing.
            _specialOrderDetails.Clear();

            if (po.PurchaseOrderDetails != null)
            {
                foreach (PurchaseOrderDetail u in po.PurchaseOrderDetails)
                {
                    var soList = _salesOrderDataService.GetSpecialOrderDetailToLinkPurchaseOrder(u.PurchaseOrderDetailID);

                    if (soList != null)
                    {
                        _specialOrderDetails.AddRange(soList);
                    }
                }
            }
        }

        /// <summary>
        /// Relinks up to QtyOrdered special order details of the same product to each new detail,
        /// taking the oldest UpdateDateTime first. For example, a detail with QtyOrdered 3 and two
        /// matching details relinks both, then breaks out on the third pass.
        /// </summary>
        private void AdjustSpecialOrders(IEnumerable<PurchaseOrderDetail> purchaseOrderDetails)
        {
            foreach (var poDetail in purchaseOrderDetails)
            {
                if (_specialOrderDetails.Any())
                {
                    for (var i = 0; i < poDetail.QtyOrdered; i++)
                    {
                        var matchingSO = _specialOrderDetails.Where(sod => sod.ProductID == poDetail.ProductID).OrderBy(sod => sod.UpdateDateTime).FirstOrDefault();
                        if (matchingSO != null)
                        {
                            UpdateSpecialOrderWithNewPODetailIDByID(matchingSO.SpecialOrderDetailID, poDetail.PurchaseOrderDetailID);
                            _specialOrderDetails.Remove(matchingSO);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
        }

        private void UpdateSpecialOrderWithNewPODetailIDByID(long specialOrderDetailID, long newPODetailID)
        {
            _salesOrderBusinessService.UpdateSpecialOrderWithNewPODetailIDByID(specialOrderDetailID, newPODetailID);
        }
    }
}
