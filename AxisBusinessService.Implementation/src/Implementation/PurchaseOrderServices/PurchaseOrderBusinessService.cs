/*
 * Creates, edits, deletes, clones and merges purchase orders, and records ZenlaNex ASN rows, all
 * through the shared DataServiceUnitOfWork. Creation runs as a fixed chain of private steps that
 * share the _request and _purchaseOrder fields. The chain builds the header from the request,
 * vendor and configured store, then saves it. It then sets the order number, hands the lines to
 * the add-items service and records serialized receipts. Deletion picks one of two paths from the
 * order's received status, and both end by unlinking special orders. Merging moves the lines of
 * sibling orders onto a master order and then folds the master's duplicate product lines into one
 * line per product.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.ZenlaNex;
using AxisBusinessService.Interfaces.InvoicingServices;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Interfaces.PurchaseOrderServices;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.PurchaseOrderModel;
using AxisBusinessService.Model.Requests;
using AxisConstantLibrary;
using AxisDataService.Interfaces.CompanyStore;
using AxisDataService.Interfaces.PurchaseOrderServices;
using Axis.Shared.Common.Helpers;
using VALSAVEX.Common.Infrastructure.Resources;
using UIRequestProcessorService.Interfaces;

#endregion

namespace AxisBusinessService.Implementation.PurchaseOrderServices
{
    /// <summary>
    /// Exported under both service interfaces with NonShared creation, so each import gets its own
    /// instance. That matters because CreatePurchaseOrder keeps its per-call state in instance
    /// fields.
    /// </summary>
    [Export(typeof(IPurchaseOrderBusinessService))]
    [Export(typeof(IPurchaseOrderRequestProcessorService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PurchaseOrderBusinessService : BusinessServiceBase, IPurchaseOrderBusinessService, IPurchaseOrderRequestProcessorService
    {
        #region Class Variables

        /// <summary>
        /// The order being built by CreatePurchaseOrder. SetPurchaseOrderInformation creates it,
        /// AddPurchaseOrderDetails replaces it with the add-items service's result, and
        /// CreatePurchaseOrder returns it.
        /// </summary>
        private PurchaseOrder _purchaseOrder;
        /// <summary>
        /// The request of the current CreatePurchaseOrder call. Every create helper reads it, so
        /// they work only after CreatePurchaseOrder has assigned it.
        /// </summary>
        private CreatePurchaseOrderRequest _request;

        #endregion

        #region Properties

        public IProductBusinessService ProductBusinessService { get; }

        #endregion

        #region Constructors

        /// <summary>
        /// MEF calls this constructor and supplies the product business service.
        /// </summary>
        [ImportingConstructor]
        public PurchaseOrderBusinessService(IProductBusinessService productBusinessService)
        {
            ProductBusinessService = productBusinessService;
        }

        #endregion

        #region CreatePurchaseOrder

        /// <summary>
        /// The step order matters. SavePurchaseOrder stores the header before SetPONumber, because
        /// the generated number is built from PurchaseOrderID. AddProductSerialInformation comes
        /// last because it matches request lines against the detail lines that
        /// AddPurchaseOrderDetails put on _purchaseOrder.
        /// </summary>
        public PurchaseOrder CreatePurchaseOrder(CreatePurchaseOrderRequest request)
        {
            // The handle is disposed when the block exits, including when a step throws partway
            // and leaves the earlier saves in place.
            using (ServiceDataAccessHandle)
            {
                _request = request;

                SetPurchaseOrderInformation();
                SavePurchaseOrder();

                SetPONumber();

                AddPurchaseOrderDetails();

                AddProductSerialInformation();           

                return _purchaseOrder;
            }
        }

        /// <summary>
        /// Passes the saved order's ID and the request's line list to the add-items service, which
        /// is resolved through ServiceLocator. The order it returns replaces _purchaseOrder, so the
        /// serial step sees the new detail lines.
        /// </summary>
        private void AddPurchaseOrderDetails()
        {
            var service = ServiceLocator.GetInstance<IPurchaseOrderAddItemsBusinessService>();

            AddItemsToPurchaseOrderRequest request = new AddItemsToPurchaseOrderRequest()
            {
                ExistingPurchaseOrderID = _purchaseOrder.PurchaseOrderID,
                CreatePurchaseOrderDetailInfoList = _request.CreatePurchaseOrderDetailInfoList
            };
            _purchaseOrder = service.AddItemsToPurchaseOrder(request);
        }

        /// <summary>
        /// Records stock received at creation for serialized lines. Each request line with serials
        /// gets one ReceivedItem whose QtyReceived is the serial count, plus one ReceivedSerialItem
        /// per serial. For example, three serials give QtyReceived 3 and three serial rows. A null
        /// line list makes Where throw ArgumentNullException.
        /// </summary>
        private void AddProductSerialInformation()
        {
            // Stop Processing if there are no serialized items to process.
            List<CreatePurchaseOrderDetailInfo> info = _request.CreatePurchaseOrderDetailInfoList.Where(d => d.SerialDetails != null && d.SerialDetails.Count > 0).ToList();

            // This return also skips the SaveChanges below, so nothing is written when no line has
            // serials.
            if (!info.Any())
                return;

            foreach (CreatePurchaseOrderDetailInfo detail in info)
            {
                // A line is matched by ProductID and by QtyOrdered equal to QtyToOrder. If two
                // request lines share both values, both resolve to the first detail. A request
                // line with no match is skipped with no error.
                PurchaseOrderDetail pod = _purchaseOrder.PurchaseOrderDetails.FirstOrDefault(pod1 => pod1.ProductID == detail.ProductID && pod1.QtyOrdered == detail.QtyToOrder);
                if (pod != null)
                {
                    // Add Received Item
                    var receivedItem = new ReceivedItem { 
                        PurchaseOrderDetailID = pod.PurchaseOrderDetailID, 
                        QtyReceived = detail.SerialDetails.Count, 
                        ReceivedCost = detail.UnitCost, 
                        Price = detail.Price 
                    };
                    HelperFunctions.SetCommonFields(receivedItem);
                    DataServiceUnitOfWork.DataAccessService.Add(receivedItem);

                    // Add Serialized Item
                    foreach (SerialDetailInfo serial in detail.SerialDetails)
                    {
                        // The serial row is tied to its parent through the ReceivedItem navigation
                        // property rather than an ID, so both rows can be added before either has
                        // a key. The single save below writes them together.
                        var receivedSerialItem = new ReceivedSerialItem { ReceivedItem = receivedItem, UPC = detail.UPC, Manufacturer = serial.Manufacturer, ManufacturerNbr = serial.ManufacturerNbr, Importer = serial.Importer, BarrelLength = serial.BarrelLength, GaugeCaliber = serial.GaugeCaliber, TypeOfAction = serial.TypeOfAction, FirearmDescription = serial.FirearmDescription, Model = serial.Model, SerialNumber = serial.SerialNumber, Cost = serial.Cost };
                        HelperFunctions.SetCommonFields(receivedSerialItem);
                        DataServiceUnitOfWork.DataAccessService.Add(receivedSerialItem);
                    }
                }
            }

            // One save covers every received and serial row added in the loop.
            SaveChanges();
        }

        /// <summary>
        /// A null or empty request number gets a generated one; any other value is used exactly as
        /// given. The save persists the number on the already stored order.
        /// </summary>
        private void SetPONumber()
        {
            if (string.IsNullOrEmpty(_request.PurchaseOrderNumber))
            {
                _purchaseOrder.PurchaseOrderNumber = GetFormattedPurchaseOrder(_purchaseOrder);
            }
            else
            {
                _purchaseOrder.PurchaseOrderNumber = _request.PurchaseOrderNumber;
            }

            DataServiceUnitOfWork.Save();
        }

        /// <summary>
        /// Formats the order date as yyMMdd, then the last three digits of the ID padded to at
        /// least three, then a fixed "-0". For example, ID 7 gives "007" and ID 12345 gives "345".
        /// IDs that share their last three digits and date therefore produce the same number.
        /// </summary>
        private string GetFormattedPurchaseOrder(PurchaseOrder po)
        {
            return $"{po.PurchaseOrderDate.ToString("yyMMdd")}-{po.PurchaseOrderID.ToString("000").Substring(po.PurchaseOrderID.ToString("000").Length - 3)}-0";
        }

        /// <summary>
        /// Loads the vendor, the configured store and the store's preferred address before creating
        /// the entity, because the bill-to fields are copied from that store and address. Optional
        /// request values fall back to defaults: dates to now, memo and ship-via to empty, shipping
        /// amount and stage to 0. VendorOrderNo is set only when the request supplies one.
        /// </summary>
        private void SetPurchaseOrderInformation()
        {
            Vendor vendorForPurchaseOrder = GetVendorForPurchaseOrder();
            var storeId = ApplicationSettingsHelper.GetStoreId();
            CompanyStore storeInfo = DataServiceUnitOfWork.DataAccessService.GetById<CompanyStore>(storeId);
            Address thisAddress = DataServiceUnitOfWork.ResolveDataService<ICompanyStoreDataService>().GetPreferredAddress(storeInfo);

            _purchaseOrder = new PurchaseOrder();
            HelperFunctions.SetCommonFields(_purchaseOrder);
            _purchaseOrder.OtherTrx = _request.OtherTrx;
            _purchaseOrder.POType = _request.PurchaseOrderType;
            _purchaseOrder.VendorID = vendorForPurchaseOrder.VendorID;
            _purchaseOrder.EmployeeID = ApplicationSettingsHelper.GetEmployeeId();
            // Blank request terms fall back to the vendor's terms, cut to their first 200
            // characters; shorter vendor terms are copied whole.
            _purchaseOrder.Terms = !string.IsNullOrWhiteSpace(_request.Terms) ? _request.Terms : new string(vendorForPurchaseOrder.VendorTerms.Take(200).ToArray());
            _purchaseOrder.PurchaseOrderDate = (_request.PurchaseOrderDate.HasValue) ? _request.PurchaseOrderDate.Value : DateTime.Now;
            _purchaseOrder.ShipToStoreID = ApplicationSettingsHelper.GetStoreId();
            _purchaseOrder.BillToName = storeInfo.StoreName;
            _purchaseOrder.BillToAddr1 = thisAddress.Address1;
            _purchaseOrder.BillToAddr2 = thisAddress.Address2;
            _purchaseOrder.BillToAddrCity = thisAddress.AddressCity;
            _purchaseOrder.BillToAddrState = thisAddress.AddressState;
            _purchaseOrder.BillToAddrZip = thisAddress.AddressZip;
            _purchaseOrder.BillToAddrCountry = thisAddress.AddressCountry;
            _purchaseOrder.ShipDate = (_request.ShipDate.HasValue) ? _request.ShipDate.Value : DateTime.Now;
            _purchaseOrder.StandardTermID = _request.StandardTermId;
            _purchaseOrder.ReceivingMemo = (!string.IsNullOrWhiteSpace(_request.ReceivingMemo)) ? _request.ReceivingMemo : string.Empty;
            // Loads the vendor by the request's VendorID a second time, through GetVendorName,
            // just to copy its name.
            _purchaseOrder.VendorName = GetVendorName(_request.VendorID);
            _purchaseOrder.ShipVia = (!string.IsNullOrWhiteSpace(_request.ShipVia)) ? _request.ShipVia : string.Empty;
            _purchaseOrder.EstimatedShippingAmount = (_request.EstimatedShippingAmount.HasValue) ? _request.EstimatedShippingAmount : 0;
            _purchaseOrder.ZenlaNexStage = _request.ZenlaNexStage.HasValue ? _request.ZenlaNexStage.Value : (short)0;

            if (!string.IsNullOrEmpty(_request.VendorOrderNumber))
            {
                _purchaseOrder.VendorOrderNo = _request.VendorOrderNumber;
            }
        }

        private string GetVendorName(int vendorID)
        {
            Vendor vendor = DataServiceUnitOfWork.DataAccessService.GetById<Vendor>(vendorID);
            return vendor.VendorName;
        }

        /// <summary>
        /// Adds the header and saves it immediately so it is stored before numbering. This is a
        /// different method from the public SavePurchaseOrder overload that takes a model.
        /// </summary>
        private void SavePurchaseOrder()
        {
            DataServiceUnitOfWork.DataAccessService.Add(_purchaseOrder);
            DataServiceUnitOfWork.Save();
        }

        private Vendor GetVendorForPurchaseOrder()
        {
            return DataServiceUnitOfWork.DataAccessService.GetById<Vendor>(_request.VendorID);
        }

        #endregion

        #region "Unique BO functions used by UI"

        /// <summary>
        /// The nested CreatePurchaseOrder call opens its own using block on ServiceDataAccessHandle
        /// inside this one. After creation the vendor name is read again before the entity is
        /// converted to a model.
        /// </summary>
        public PurchaseOrderModel CreatePurchaseOrderModel(CreatePurchaseOrderRequest request)
        {
            using (ServiceDataAccessHandle)
            {
                PurchaseOrder po = CreatePurchaseOrder(request);
                po.VendorName = this.GetVendorName(request.VendorID);
                return po.ConvertToModel();
            }
        }

        public List<PurchaseOrderModel> GetOpenPurchaseOrdersByVendor(PurchaseOrderByVendorRequest request, ProductSearchRequest productSearchRequest)
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<IPurchaseOrderDataService>().GetOpenPurchaseOrdersByVendor(request, productSearchRequest);
            }
        }

        /// <summary>
        /// ToModel is a method group, so Select binds to the in-memory Enumerable version. The ID
        /// filter is queried, and the mapping runs on the fetched rows. No handle is opened here;
        /// the method uses whatever unit of work is current.
        /// </summary>
        public List<ReceivedItemModel> GetReceivedItemModelsForListOfPurchaseOrders(List<long> purchaseOrderIds)
        {
            return DataServiceUnitOfWork.DataAccessService.NoTracking<ReceivedItem>().Where(ri => purchaseOrderIds.Contains(ri.PurchaseOrderDetail.PurchaseOrderID)).Select(ToModel).ToList();
        }

        /// <summary>
        /// First reads the order's detail IDs into a list, then runs one separate ReceivedItem
        /// query per detail ID and flattens the results. An order with N lines costs N+1 queries,
        /// and an order with no lines returns an empty list.
        /// </summary>
        public List<ReceivedItemModel> GetReceivedItemModelsForPurchaseOrder(long purchaseOrderID)
        {
            return
                DataServiceUnitOfWork.DataAccessService.NoTracking<PurchaseOrderDetail>()
                .Where(pod => pod.PurchaseOrderID == purchaseOrderID)
                .Select(pod => pod.PurchaseOrderDetailID)
                .ToList()
                .SelectMany(podID => DataServiceUnitOfWork.DataAccessService.NoTracking<ReceivedItem>().Where(ri => ri.PurchaseOrderDetailID == podID).ToList())
                .Select(ToModel).ToList();
        }        

        public ReceivedItemModel ConvertReceivedItemToBusnessMedel(ReceivedItem receivedItem)
        {
            return ToModel(receivedItem);
        }

        /// <summary>
        /// Loads the order by ID and returns its Vendor navigation property. A missing order makes
        /// the property read throw.
        /// </summary>
        public Vendor GetPurchaseOrderVendor(long purchaseOrdeId)
        {
            return DataServiceUnitOfWork.DataAccessService.GetById<PurchaseOrder>(purchaseOrdeId).Vendor;
        }

        /// <summary>
        /// Maps a ReceivedItem to its model. Upc and Description come from the item's display
        /// columns, not from the product.
        /// </summary>
        private ReceivedItemModel ToModel(ReceivedItem arg)
        {
            var retVal = new ReceivedItemModel()
            {
                Active = arg.Active,
                QtyReceived = arg.QtyReceived,
                CompanyId = arg.CompanyID,
                Id = arg.ReceivedItemID,
                PreviousReceivedCost = arg.PreviousReceivedCost,
                PurchaseOrderDetailId = arg.PurchaseOrderDetailID,
                ReceivedBy = arg.ReceivedBy,
                ReceivedCost = arg.ReceivedCost,
                ReceivedDate = arg.ReceivedDate,
                StoreId = arg.StoreID,
                Upc = arg.UPCDisplay,
                Description = arg.DescriptionDisplay
            };

            return retVal;
        }

        /// <summary>
        /// Only a Partial status takes the close-out path. InProgess, ItemsReceived and even Full
        /// all go through the soft-delete path. Both paths end with special orders unlinked.
        /// </summary>
        public void DeletePurchaseOrder(long purchaseOrderId)
        {
            using (ServiceDataAccessHandle)
            {
                var purchaseOrder = DataServiceUnitOfWork.DataAccessService.GetById<PurchaseOrder>(purchaseOrderId);

                if (GetPurchaseOrderReceivedStatus(purchaseOrder) == PurchaseOrderReceivedStatus.Partial)
                    DeletePartialPurchaseOrder(purchaseOrder);
                else
                    DeleteInProgressPurchaseOrder(purchaseOrder);

                RemoveLinkedSpecialOrders(purchaseOrder);
            }
        }

        /// <summary>
        /// Collects the IDs of the special order details on every line, including lines the delete
        /// paths just deactivated. Each one is reloaded and loses its PurchaseOrderDetailID link
        /// and its Ordered and Received flags, so it can be ordered again. A single save covers all
        /// of them.
        /// </summary>
        private void RemoveLinkedSpecialOrders(PurchaseOrder purchaseOrder)
        {
            var specialOrdersLinkedToPurchaseOrder = purchaseOrder.PurchaseOrderDetails.SelectMany(x => x.SpecialOrderDetails).Select(x => x.SpecialOrderDetailID);

            foreach (var specialOrderDetailId in specialOrdersLinkedToPurchaseOrder)
            {
                var speciaOrderDetail = DataServiceUnitOfWork.DataAccessService.GetById<SpecialOrderDetail>(specialOrderDetailId);
                speciaOrderDetail.PurchaseOrderDetailID = null;
                speciaOrderDetail.Ordered = false;
                speciaOrderDetail.Received = false;
            }
            SaveChanges();
        }

        /// <summary>
        /// A set IsFullyReceived flag decides the result by itself: true gives Full and false gives
        /// Partial, whatever the line quantities say. Only when the flag is null are the lines
        /// checked.
        /// </summary>
        private PurchaseOrderReceivedStatus GetPurchaseOrderReceivedStatus(PurchaseOrder purchaseOrder)
        {
            if (purchaseOrder.IsFullyReceived.HasValue)
            {
                if (purchaseOrder.IsFullyReceived == true)
                    return PurchaseOrderReceivedStatus.Full;

                return PurchaseOrderReceivedStatus.Partial;
            }

            // All returns true for an order with no lines, so such an order counts as InProgess.
            var isPOInProgress = purchaseOrder.PurchaseOrderDetails.All(pod => pod.QtyReceived == null || pod.QtyReceived == 0);
            if (isPOInProgress)
                return PurchaseOrderReceivedStatus.InProgess;

            return PurchaseOrderReceivedStatus.ItemsReceived;
        }

        /// <summary>
        /// Soft-deletes the order: the order, every line, each line's invoiced item and its vendor
        /// invoice, and all received items are set inactive. After that save, each line's product
        /// recalculates its quantity on order against the context, and a second save stores the
        /// results.
        /// </summary>
        private void DeleteInProgressPurchaseOrder(PurchaseOrder purchaseOrder)
        {
            DataServiceUnitOfWork.DataAccessService.Update(purchaseOrder);
            purchaseOrder.Active = false;

            purchaseOrder.PurchaseOrderDetails.Foreach(pod =>
                                                       {
                                                           pod.Active = false;
                                                           // InvoicedItem may be absent. When it exists, its
                                                           // VendorInvoice is expected to exist too.
                                                           if (pod.InvoicedItem != null)
                                                           {
                                                               pod.InvoicedItem.Active = false;
                                                               pod.InvoicedItem.VendorInvoice.Active = false;
                                                           }
                                                           if (pod.ReceivedItems.Any())
                                                               pod.ReceivedItems.Foreach(ri => ri.Active = false);
                                                       });
            SaveChanges();

            var context = DataServiceUnitOfWork.DataAccessService.DbContext as TALLARIOEntities;
            purchaseOrder.PurchaseOrderDetails.Foreach(pod => pod.Product.UpdateQuantityOnOrder(context));

            SaveChanges();

        }

        /// <summary>
        /// Closes the order out instead of deleting it: it stays active, is marked fully received,
        /// loses its unreceived lines, and its invoice is flagged incomplete. Each step saves on
        /// its own.
        /// </summary>
        private void DeletePartialPurchaseOrder(PurchaseOrder purchaseOrder)
        {
            MarkPOFullyReceived(purchaseOrder);
            InactivateUnreceivedItems(purchaseOrder);
            UpdatePOInvoice(purchaseOrder);
        }

        /// <summary>
        /// Fetches the order's vendor invoice model and sets its status to IsIncomplete. The change
        /// goes back through the processing service, keyed by the first line's detail ID, so the
        /// order needs at least one line or First throws.
        /// </summary>
        private void UpdatePOInvoice(PurchaseOrder purchaseOrder)
        {
            VendorInvoiceModel invoice = ResolveBusinessService<IInvoicingBusinessService>(true).GetVendorInvoiceFromPurchaseOrder(purchaseOrder.PurchaseOrderID);
            invoice.InvoiceStatus = (byte)AxisConstantLibrary.InvoiceStatus.IsIncomplete;
            var purchaseOrderDetailId = purchaseOrder.PurchaseOrderDetails.First().PurchaseOrderDetailID;
            ResolveBusinessService<IProcessVendorInvoiceBusinessService>(true).UpdateVendorInvoice(purchaseOrderDetailId, invoice);

            SaveChanges();
        }

        /// <summary>
        /// Deactivates lines whose QtyReceived is null or 0, together with their invoiced items.
        /// Unlike the soft-delete path there is no null check, so each such line must have an
        /// InvoicedItem. The receive date is stamped with now.
        /// </summary>
        private void InactivateUnreceivedItems(PurchaseOrder purchaseOrder)
        {
            foreach (var pod in purchaseOrder.PurchaseOrderDetails.Where(pod => pod.QtyReceived == null || pod.QtyReceived == 0))
            {
                pod.Active = false;
                pod.InvoicedItem.Active = false;
            }
            purchaseOrder.LastDateReceived = DateTime.Now;
            SaveChanges();
        }

        /// <summary>
        /// Once saved, GetPurchaseOrderReceivedStatus reports this order as Full from then on.
        /// </summary>
        private void MarkPOFullyReceived(PurchaseOrder purchaseOrder)
        {
            purchaseOrder.IsFullyReceived = true;
            SaveChanges();
        }

        /// <summary>
        /// Applies the model through UpdateEntity, stamps the common fields and saves. Quantities
        /// on order are then recalculated, because the model may have changed line quantities. No
        /// handle is opened here.
        /// </summary>
        public void UpdatePurchaseOrder(PurchaseOrderModel purchaseOrderModel)
        {
            var po = DataServiceUnitOfWork.DataAccessService.GetById<PurchaseOrder>(purchaseOrderModel.Id);
            po.UpdateEntity(purchaseOrderModel);

            HelperFunctions.UpdateCommonFields(po);

            SaveChanges();

            UpdateQtyOnHand(po);
        }

        /// <summary>
        /// Recalculates the quantity on order for each active line's product. Inactive lines are
        /// skipped, so their products are left as they were. A single save follows.
        /// </summary>
        private void UpdateQtyOnHand(PurchaseOrder purchaseOrder)
        {
            var context = DataServiceUnitOfWork.DataAccessService.DbContext as TALLARIOEntities;
            foreach (var pod in purchaseOrder.PurchaseOrderDetails.Where(x => x.Active))
            {
                pod.Product.UpdateQuantityOnOrder(context);
            }
            SaveChanges();
        }

        /// <summary>
        /// Overwrites only the listed header fields. A null date becomes now, and null terms or
        /// memo become empty. Every other value, including null IsFullyReceived, is copied exactly,
        /// and setting IsFullyReceived changes how the order is later classified for deletion.
        /// </summary>
        public void SavePurchaseOrder(PurchaseOrderModel purchaseOrderModel)
        {
            using (ServiceDataAccessHandle)
            {
                var po = DataServiceUnitOfWork.DataAccessService.GetById<PurchaseOrder>(purchaseOrderModel.Id);

                po.VendorOrderNo = purchaseOrderModel.VendorOrderNo;
                po.PurchaseOrderDate = purchaseOrderModel.PurchaseOrderDate ?? DateTime.Now;
                po.VendorInvoiceID = purchaseOrderModel.VendorInvoiceId;
                po.PurchaseOrderNumber = purchaseOrderModel.PurchaseOrderNumber;
                po.Terms = purchaseOrderModel.Terms ?? string.Empty;
                po.ReceivingMemo = purchaseOrderModel.ReceivingMemo ?? string.Empty;
                po.StandardTermID = purchaseOrderModel.StandardTermId;
                po.AcquisitionDate = purchaseOrderModel.AcquisitionDate;

                po.IsFullyReceived = purchaseOrderModel.IsFullyReceived;
                po.LastDateReceived = purchaseOrderModel.LastDateReceived;

                HelperFunctions.UpdateCommonFields(po);

                SaveChanges();
            }
        }

        /// <summary>
        /// Clones the order into a new record that gets a fresh date, no invoice, terms,
        /// acquisition date or received flag, and the Unknown stage. It also gets a suffixed
        /// number: "ABC-1" becomes "ABC-1-BO-01", and "ABC-1-BO-01" becomes "ABC-1-BO-02". Returns
        /// the new ID, which is read after the save.
        /// </summary>
        public long CreateBackPurchaseOrder(long purchaseOrderId)
        {
            using (ServiceDataAccessHandle)
            {
                var originalPurchaseOrderRecord = DataServiceUnitOfWork.DataAccessService.GetById<PurchaseOrder>(purchaseOrderId);

                var originalPurchaseOrderNumber = originalPurchaseOrderRecord.PurchaseOrderNumber;

                var cloned = originalPurchaseOrderRecord.Clone() as PurchaseOrder;
                cloned.VendorInvoiceID = null;
                cloned.PurchaseOrderDate = DateTime.Now;
                cloned.IsFullyReceived = null;
                cloned.Terms = string.Empty;
                cloned.StandardTermID = null;
                cloned.AcquisitionDate = null;
                cloned.ZenlaNexStage = (short)AxisBusinessService.Model.Enums.EnumZenlaNexStage.Unknown;

                int boCounter = 0;

                if (originalPurchaseOrderNumber.Contains("-BO-"))
                {
                    var originalPurchaseOrderSplit = originalPurchaseOrderNumber.Split(new[] {"-BO-"}, StringSplitOptions.None);
                    // If the text after "-BO-" is not a number, TryParse leaves boCounter at 0 and
                    // the clone becomes "-BO-01". With several "-BO-" markers, only the first
                    // piece is kept as the base and the second is parsed.
                    int.TryParse(originalPurchaseOrderSplit[1], out boCounter);
                    originalPurchaseOrderNumber = originalPurchaseOrderSplit[0];
                }

                boCounter++;
                // The counter is padded to two digits; from 100 upward it simply grows longer.
                cloned.PurchaseOrderNumber = $"{originalPurchaseOrderNumber}-BO-{boCounter.ToString("00")}";

                HelperFunctions.SetCommonFields(cloned, false);

                DataServiceUnitOfWork.DataAccessService.Add(cloned);

                SaveChanges();

                return cloned.PurchaseOrderID;
            }
        }

        public bool IsPONumberDuplicateForVendor(string poNumber, int vendorId, long currentPurchaseOrderId)
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<IPurchaseOrderDataService>().IsPONumberDuplicateForVendor(poNumber, vendorId, currentPurchaseOrderId);
            }
        }

        public List<string> PoNumbersForVendor(int vendorId, long currentPurchaseOrderId)
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<IPurchaseOrderDataService>().PoNumbersForVendor(vendorId, currentPurchaseOrderId);
            }
        }

        public IEnumerable<string> PoNumbersForVendorWithList(int vendorId, List<long> currentPurchaseOrderIds)
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<IPurchaseOrderDataService>().PoNumbersForVendorWithList(vendorId, currentPurchaseOrderIds);
            }
        }

        /// <summary>
        /// No handle is opened here; a missing order makes ConvertToModel run on null.
        /// </summary>
        public PurchaseOrderModel GetPurchaseOrder(long purchaseOrderId)
        {
            return DataServiceUnitOfWork.DataAccessService.GetById<PurchaseOrder>(purchaseOrderId).ConvertToModel();
        }

        public bool IsAnyPurchaseOrderPending(bool submitFailed = false)
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<IPurchaseOrderDataService>().IsAnyPurchaseOrderPending(submitFailed);
            }
        }

        /// <summary>
        /// Inserts a row for the PO number, warehouse and ship-via trio only when no row with that
        /// trio exists, whatever its BackOrder value. Returns true when a row was inserted and
        /// false when one already existed.
        /// </summary>
        public bool AddAckToZenlaNexASN(string poNumber, string shipFrom, string shipVia)
        {
            using (ServiceDataAccessHandle)
            {
                ZenlaNexASN asn = GetAckInZenlaNexASN(poNumber, shipFrom, shipVia);
                if (asn == null)
                {
                    asn = new ZenlaNexASN
                    {
                        PONumber = poNumber,
                        ShippingWarehouse = shipFrom,
                        ShipVia = shipVia,
                    };

                    this.DataServiceUnitOfWork.DataAccessService.Add(asn);
                    this.DataServiceUnitOfWork.Save();
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Finds the first row matching the trio. With isAckLevelOnly set, it also requires
        /// BackOrder to equal the empty string. Returns null when nothing matches.
        /// </summary>
        private ZenlaNexASN GetAckInZenlaNexASN(string poNumber, string shipFrom, string shipVia, bool isAckLevelOnly = false)
        {
            var query = this.DataServiceUnitOfWork.DataAccessService.All<ZenlaNexASN>()
                .Where(asn => asn.PONumber == poNumber &&
                              asn.ShippingWarehouse == shipFrom &&
                              asn.ShipVia == shipVia);
            if (isAckLevelOnly)
            {
                query = query.Where(asn => asn.BackOrder == "");
            }
            return query.FirstOrDefault();
        }

        /// <summary>
        /// An exact match on all five values returns that row with false and changes nothing.
        /// Otherwise it reuses the trio's row whose BackOrder is empty, or adds a new one. It then
        /// fills in the BackOrder, order number, NfaSplit and DateFound, saves, and returns the row
        /// with true.
        /// </summary>
        public Tuple<ZenlaNexASN, bool> AddASNToZenlaNexASN(string poNumber, string shipFrom, string shipVia, string backOrder, string fenveNorOrderNumber)
        {
            using (ServiceDataAccessHandle)
            {
                bool addedToASN = false;
                ZenlaNexASN asn = GetASNInZenlaNexASN(poNumber, shipFrom, shipVia, backOrder, fenveNorOrderNumber);
                if (asn == null)
                {
                    asn = GetAckInZenlaNexASN(poNumber, shipFrom, shipVia, true);
                    if (asn == null)
                    {
                        asn = new ZenlaNexASN
                        {
                            PONumber = poNumber,
                            ShippingWarehouse = shipFrom,
                            ShipVia = shipVia,
                        };
                        this.DataServiceUnitOfWork.DataAccessService.Add(asn);
                    }
                    asn.BackOrder = backOrder;
                    asn.FenveNorOrderNumber = fenveNorOrderNumber;
                    // Counts rows with the same trio and this BackOrder value. NfaSplit is set
                    // only when that count is above 0, for example 2 when two such rows exist.
                    // Otherwise it keeps its existing value.
                    short backorderCount = GetCountOfBackorderPo(poNumber, shipFrom, shipVia, backOrder);
                    if (backorderCount > 0)
                    {
                        asn.NfaSplit = backorderCount;
                    }
                    asn.DateFound = DateTime.Now;
                    this.DataServiceUnitOfWork.Save();
                    addedToASN = true;
                }

                return new Tuple<ZenlaNexASN, bool>(asn, addedToASN);
            }
        }

        private short GetCountOfBackorderPo(string poNumber, string shipFrom, string shipVia, string backOrder)
        {
            return (short)this.DataServiceUnitOfWork.DataAccessService.All<ZenlaNexASN>()
                .Count(asn => asn.PONumber == poNumber &&
                              asn.ShippingWarehouse == shipFrom &&
                              asn.ShipVia == shipVia &&
                              asn.BackOrder == backOrder);
        }

        private ZenlaNexASN GetASNInZenlaNexASN(string poNumber, string shipFrom, string shipVia, string backOrder, string fenveNorOrderNumber)
        {
            return this.DataServiceUnitOfWork.DataAccessService.All<ZenlaNexASN>()
                .FirstOrDefault(asn => asn.PONumber == poNumber &&
                                       asn.ShippingWarehouse == shipFrom &&
                                       asn.ShipVia == shipVia &&
                                       asn.BackOrder == backOrder &&
                                       asn.FenveNorOrderNumber == fenveNorOrderNumber);
        }

        /// <summary>
        /// Returns the distinct PO numbers of rows whose DateFound is empty or falls within the
        /// last 48 hours. The cutoff includes the time of day, not just the date.
        /// </summary>
        public IList<string> GetZenlaNexAsnPONumbers()
        {
            using (ServiceDataAccessHandle)
            {
                var startDate = DateTime.Now.AddDays(-2);
                return this.DataServiceUnitOfWork.DataAccessService.All<ZenlaNexASN>()
                           .Where(asn => !asn.DateFound.HasValue || asn.DateFound.Value >= startDate)
                           .Select(asn => asn.PONumber)
                           .Distinct()
                           .ToList();
            }
        }

        /// <summary>
        /// True when an active order of type MultiStoreTransfer already has this value as its
        /// VendorOrderNo. No handle is opened here.
        /// </summary>
        public bool IsExistingTransfer(string orderNumber)
        {
            return this.DataServiceUnitOfWork.DataAccessService.All<PurchaseOrder>()
                .Any(x => x.Active && x.VendorOrderNo == orderNumber && x.POType == (short)Axis.Shared.Common.Enums.PurchaseOrderType.MultiStoreTransfer);
        }

        /// <summary>
        /// Returns quietly when the context is not TALLARIOEntities or the master is not found. The
        /// master gets the merged number before the siblings are processed, so their hand-offs
        /// receive the new number. Combining duplicate products runs after the save, once the moved
        /// lines are stored under the master.
        /// </summary>
        public void MergePurchaseOrder(UIModels.Receiving.PurchaseOrderModel masterPo, IEnumerable<UIModels.Receiving.PurchaseOrderModel> poListToMerge, string poNumber)
        {
            using (ServiceDataAccessHandle)
            {
                var context = this.DataServiceUnitOfWork.DataAccessService.DbContext as TALLARIOEntities;
                //Get Master PO to save at the very end. 
                var poRecord = context?.PurchaseOrders.Find(masterPo.PurchaseOrderID);
                                
                if (poRecord == null)
                    return;                

                // The acknowledgement hand-off reads ZenlaNexStage, so it must run before the
                // stage is overwritten with 60.
                RemoveFromFulfillmentCheck(poRecord, poNumber);

                poRecord.ZenlaNexStage = (short)AxisBusinessService.Model.Enums.EnumZenlaNexStage.MergedPurchaseOrder;
                poRecord.PurchaseOrderNumber = poNumber;

                MergePurchaseOrderDetailSiblings(poRecord, poListToMerge, context);

                context.SaveChanges();

                CombineSimilarProducts(masterPo, context);
            }
        }

        /// <summary>
        /// Reloads the master and finds products with more than one active line. In each group the
        /// first line absorbs the others; for example, lines of the same product with QtyOrdered 5
        /// and 3 become one line of 8 and one inactive line. One save covers all groups.
        /// </summary>
        private static void CombineSimilarProducts(UIModels.Receiving.PurchaseOrderModel masterPo, TALLARIOEntities context)
        {
            var poRecord = context.PurchaseOrders.Find(masterPo.PurchaseOrderID);

            if (poRecord == null)
                return;

            var grouppedProducts = poRecord.PurchaseOrderDetails.Where(pod => pod.Active).GroupBy(grp => grp.ProductID).Where(x => x.Count() > 1).Select(grp => grp.Key);

            foreach (var similarProduct in grouppedProducts)
            {
                var similarProducts = poRecord.PurchaseOrderDetails.Where(d => d.Active && d.ProductID == similarProduct).ToList();
                var masterPurchaseOrderDetail = similarProducts[0];
                CombineSimilarPurchaseOrderDetailSiblings(similarProducts, masterPurchaseOrderDetail);
            }

            context.SaveChanges();
        }

        /// <summary>
        /// Handles every listed order except the master. Orders not found are skipped. The lines
        /// moved come from the UI model's detail list, found by their model IDs, so only lines that
        /// the model lists as active are reassigned. Each sibling is then deactivated, and the
        /// caller saves.
        /// </summary>
        private void MergePurchaseOrderDetailSiblings(PurchaseOrder masterPo, IEnumerable<UIModels.Receiving.PurchaseOrderModel> poListToMerge, TALLARIOEntities context)
        {
            foreach (var po in poListToMerge.Where(x => x.PurchaseOrderID != masterPo.PurchaseOrderID))
            {
                var siblingPo = context.PurchaseOrders.Find(po.PurchaseOrderID);

                if (siblingPo == null)
                    continue;

                RemoveFromFulfillmentCheck(siblingPo, masterPo.PurchaseOrderNumber);

                foreach (var poDetail in po.PurchaseOrderDetails.Where(x => x.Active))
                {
                    var podRecord = context.PurchaseOrderDetails.Find(poDetail.Id);

                    if (podRecord != null)
                    {
                        podRecord.PurchaseOrderID = masterPo.PurchaseOrderID;
                        podRecord.UpdateCommonFields();
                    }
                }
                siblingPo.SetCommonFields();
                siblingPo.Active = false;
            }
        }

        /// <summary>
        /// Only an order at the POSubmitted stage triggers the acknowledgement hand-off with the
        /// merged number; every other stage is left alone.
        /// </summary>
        private void RemoveFromFulfillmentCheck(PurchaseOrder poRecord, string mergedPurchaseOrderNumber)
        {
            switch (poRecord.ZenlaNexStage)
            {
                case (short)AxisBusinessService.Model.Enums.EnumZenlaNexStage.POSubmitted:
                   //add to acknowledgement
                    ServiceLocator.GetInstance<IAcknowledgementBusinessService>().AddAcknowledgementFromMerge(poRecord, mergedPurchaseOrderNumber);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Index 0 is the master line, so the loop starts at 1. Each other line adds its ordered,
        /// received, acknowledged and ASN quantities to the master, moves its received items and
        /// special orders over, and is deactivated.
        /// </summary>
        private static void CombineSimilarPurchaseOrderDetailSiblings(IReadOnlyList<PurchaseOrderDetail> siblingPurchaseOrderDetails, PurchaseOrderDetail masterPurchaseOrderDetail)
        {
            for (int i = 1; i < siblingPurchaseOrderDetails.Count(); i++)
            {
                var mergePurchaseOrderDetail = siblingPurchaseOrderDetails[i];
                masterPurchaseOrderDetail.QtyOrdered += mergePurchaseOrderDetail.QtyOrdered;
                masterPurchaseOrderDetail.QtyReceived += mergePurchaseOrderDetail.QtyReceived;
                masterPurchaseOrderDetail.QtyAcknowledged += mergePurchaseOrderDetail.QtyAcknowledged;
                masterPurchaseOrderDetail.QtyASN += mergePurchaseOrderDetail.QtyASN;

                //All Received items should flow to the first one
                MergeReceivedItems(masterPurchaseOrderDetail, mergePurchaseOrderDetail);

                //All orders linked to the detail
                MergeSpecialOrderDetails(masterPurchaseOrderDetail, mergePurchaseOrderDetail);

                mergePurchaseOrderDetail.UpdateCommonFields();
                mergePurchaseOrderDetail.Active = false;
            }
        }

        /// <summary>
        /// Makes sure the master line has an active received item, creating one when it has none,
        /// and uses the first active one as the target. Each active received item on the other line
        /// adds its QtyReceived and QtyOrderedDisplay to the target and is deactivated, and its
        /// active serial rows are repointed to the target by ReceivedItemID.
        /// </summary>
        private static void MergeReceivedItems(PurchaseOrderDetail masterPurchaseOrderDetail, PurchaseOrderDetail purchaseOrderDetail)
        {
            if (!masterPurchaseOrderDetail.ReceivedItems.Any(x => x.Active))
            {
                masterPurchaseOrderDetail.ReceivedItems.Add(AddNewReceivedItem(masterPurchaseOrderDetail));
            }

            var masterReceivedItem = masterPurchaseOrderDetail.ReceivedItems.First(x => x.Active);

            if (purchaseOrderDetail.ReceivedItems.Any(x => x.Active))
            {
                foreach (var receivedItem in purchaseOrderDetail.ReceivedItems.Where(x => x.Active))
                {
                    masterReceivedItem.QtyReceived += receivedItem.QtyReceived;
                    masterReceivedItem.QtyOrderedDisplay += receivedItem.QtyOrderedDisplay;
                    receivedItem.UpdateCommonFields();
                    receivedItem.Active = false;

                    if (receivedItem.ReceivedSerialItems.Any(x => x.Active))
                    {
                        foreach (var receivedSerial in receivedItem.ReceivedSerialItems.Where(x => x.Active))
                        {
                            receivedSerial.ReceivedItemID = masterReceivedItem.ReceivedItemID;
                        }
                    }
                }
            }

            masterReceivedItem.UpdateCommonFields();
        }
        /// <summary>
        /// Builds an active received item with zero display quantities and today's receive date.
        /// Company, store, description and UPC are copied from the line, and the item is attached
        /// to that line's ReceivedItems collection.
        /// </summary>
        private static ReceivedItem AddNewReceivedItem(PurchaseOrderDetail newpod)
        {
            var newReceivedItem = new ReceivedItem
            {
                PurchaseOrderDetailID = newpod.PurchaseOrderDetailID,
                CompanyID = newpod.CompanyID,
                StoreID = newpod.StoreID,
                ReceivedDate = DateTime.Now,
                DescriptionDisplay = newpod.Description,
                UPCDisplay = newpod.UPC,
                TotalQtyReceivedDisplay = 0,
                QtyOrderedDisplay = 0,
                Active = true
            };


            HelperFunctions.SetCommonFields(newReceivedItem);
            newpod.ReceivedItems.Add(newReceivedItem);

            return newReceivedItem;
        }
       

        /// <summary>
        /// Repoints each active special order detail from the merged line to the master line by ID,
        /// and restamps its common fields.
        /// </summary>
        private static void MergeSpecialOrderDetails(PurchaseOrderDetail masterPurchaseOrderDetail, PurchaseOrderDetail purchaseOrderDetail)
        {
            if (!purchaseOrderDetail.SpecialOrderDetails.Any(x => x.Active)) return;

            foreach (var so in purchaseOrderDetail.SpecialOrderDetails.Where(x => x.Active))
            {
                so.PurchaseOrderDetailID = masterPurchaseOrderDetail.PurchaseOrderDetailID;
                so.UpdateCommonFields();
            }
        }



        #endregion "Unique BO functions used by UI"
    }
}
