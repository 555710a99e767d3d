/*
 * Answers receiving-side queries about purchase orders: it loads purchase orders, their detail
 * lines, received serial items and standard terms, turns them into model objects, and builds a
 * receiving report. Most reads run inside a using (ServiceDataAccessHandle) block. Inside it they
 * either fetch entities through DataServiceUnitOfWork.DataAccessService.GetById or resolve a typed
 * data service. The three detail-line queries share one private converter, whose flags choose
 * which related data is filled in. The report method reads the order header, vendor and invoice,
 * then walks the detail lines three times to gather all received items, firearm serials and
 * non-firearm serials.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Helpers;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.ReceivingServices;
using AxisBusinessService.Model.DataModels;
using AxisDataService.Interfaces.PurchaseOrderServices;
using AxisDataService.Interfaces.ReceivingServices;
using AxisReports.Model.Receiving;
using AxisReports.Translators;

namespace AxisBusinessService.Implementation.ReceivingService
{
    /// <summary>
    /// MEF exports this class as IReceivingBusinessService, and the NonShared creation policy gives
    /// each import its own instance rather than a shared singleton.
    /// </summary>
    [Export(typeof(IReceivingBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ReceivingBusinessService : BusinessServiceBase, IReceivingBusinessService
    {
        #region Receiving
        /// <summary>
        /// Returns null when no purchase order has this id. Otherwise detail lines come back with
        /// their active received items but without invoiced items or returned quantities.
        /// </summary>
        public PurchaseOrderModel GetPurchaseOrderWithReceivedItems(long purchaseOrderId)
        {
            // All entity reads and model conversions, including navigation properties, happen
            // before the handle is disposed at the end of this block.
            using (ServiceDataAccessHandle)
            {
                var purchaseOrder = DataServiceUnitOfWork.DataAccessService.GetById<PurchaseOrder>(purchaseOrderId);
                if (purchaseOrder != null)
                {
                    var purchaseOrderModel = purchaseOrder.ConvertToModel();
                    // The vendor name is copied separately from the Vendor navigation property
                    // because the order's own ConvertToModel call is not relied on for it.
                    purchaseOrderModel.VendorName = purchaseOrder.Vendor.VendorName;
                    purchaseOrderModel.PurchaseOrderDetails = ConvertToPurchaseOrderDetailModel(
                        purchaseOrder.PurchaseOrderDetails, false, true, false);

                    return purchaseOrderModel;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Uses the converter with both invoiced and received items turned on and returned
        /// quantities off.
        /// </summary>
        public List<PurchaseOrderDetailModel> GetPurchaseOrderDetailsWithReceivedItems(long purchaseOrderId)
        {
            using (ServiceDataAccessHandle)
            {
                var purchaseOrderDetails =
                    ResolveDataService<IPurchaseOrderDetailDataService>()
                        .GetPurchaseOrderDetailsByPurchaseOrderId(purchaseOrderId);

                return ConvertToPurchaseOrderDetailModel(purchaseOrderDetails, true, true, false);
            }
        }

        /// <summary>
        /// Same as the method above, but isQtyReturnedNeeded also asks the converter to total the
        /// active returned quantities of each line.
        /// </summary>
        public List<PurchaseOrderDetailModel> GetPurchaseOrderDetailsWithReceivedAndInvoicedItems(long purchaseOrderId, bool isQtyReturnedNeeded)
        {
            using (ServiceDataAccessHandle)
            {
                var purchaseOrderDetails =
                    ResolveDataService<IPurchaseOrderDetailDataService>()
                        .GetPurchaseOrderDetailsByPurchaseOrderId(purchaseOrderId);

                return ConvertToPurchaseOrderDetailModel(purchaseOrderDetails, true, true, isQtyReturnedNeeded);
            }
        }
        
        public List<SerialTrackModel> GetReceivedSerialTracks(long receiveItemId)
        {
            using (ServiceDataAccessHandle)
            {
              // Each received serial item of the given received item becomes one SerialTrackModel,
              // kept in the order the data service returns them.
              return  ResolveDataService<IReceivingDataService>().GetReceivedSerialItems(receiveItemId).Select(x => x.ConvertToSerialTrackModel()).ToList();
            }
        }

        public List<StandardTermModel> GetStandardTerms()
        {
            using (ServiceDataAccessHandle)
            {
                // Only the id and name of each standard term are projected into the model.
                return ResolveDataService<IReceivingDataService>().GetStandardTerms()
                    .Select(x => new StandardTermModel { Id = x.StandardTermID, Name = x.Name }).ToList();
            }
        }

        /// <summary>
        /// Returns the id of the first received item on the given detail line, or 0 when that line
        /// has no received items. Unlike most reads here, it does not open ServiceDataAccessHandle.
        /// </summary>
        public long GetReceivedItemId(long podId, string upc)
        {
            var receivedItem = DataServiceUnitOfWork.DataAccessService.GetById<PurchaseOrderDetail>(podId).ReceivedItems.FirstOrDefault();
            if (receivedItem != null)
                return receivedItem.ReceivedItemID;
            else
                return 0;
        }

        public ReceivingReportModel GetPurchaseOrdrerReportModel(long poId)
        {
            var model = new ReceivingReportModel();

            // An id of 0 returns an empty report model without touching the data layer.
            if (poId == 0)
            {
                return model;
            }
            var dataService = DataServiceUnitOfWork.DataAccessService;
            var purchaseDetails = dataService.GetById<PurchaseOrder>(poId);

            // When the order is not found, the header, vendor and invoice fields keep the defaults
            // of a new ReceivingReportModel.
            if (purchaseDetails != null)
            {
                model.Date = DateUtilities.FormatDateMMDDYYYY(purchaseDetails.PurchaseOrderDate);
                model.PurchaseOrderNumber = purchaseDetails.PurchaseOrderNumber;
                model.Terms = purchaseDetails.Terms;
                model.Memo = purchaseDetails.ReceivingMemo;
                model.VendorOrderNumber = purchaseDetails.VendorOrderNo;
                // A missing vendor gives an empty vendor name instead of a null dereference.
                model.VendorName = (purchaseDetails.Vendor != null) ? purchaseDetails.Vendor.VendorName : string.Empty;
               
                var invoice = purchaseDetails.VendorInvoice;
                if (invoice != null)
                {
                    model.InvoiceNumber = invoice.InvoiceReferenceNumber;
                    // The due date is formatted as MM/DD/YYYY only when present. Otherwise it
                    // becomes an empty string so the report shows a blank.
                    model.DueDate = invoice.InvoiceDueDate != null ?  DateUtilities.FormatDateMMDDYYYY(invoice.InvoiceDueDate) : string.Empty;
                    model.AmountDue = invoice.InvoiceAmount;
                    model.Discount = invoice.InvoiceUnappliedDiscountAmount;
                    model.Shipping = invoice.InvoiceShippingAmount;
                }
                
            }

            //Firearms
            var firearms = (from pod in dataService.GetById<PurchaseOrder>(poId).PurchaseOrderDetails
                    where pod.Product.IsFirearm
                    from receivedItem in pod.ReceivedItems
                    select new { pod, receivedItem }).Select(a => new { a, a.receivedItem.ReceivedSerialItems })
                .Select(
                    a =>
                        new
                        {
                            a,
                            specialOrderDetail = a.a.pod.SpecialOrderDetails.DefaultIfEmpty().FirstOrDefault() ??
                                                 new SpecialOrderDetail()
                                                 {
                                                     SpecialOrder = new SpecialOrder()
                                                     {
                                                         Customer = new Customer()
                                                     }
                                                 }
                        })
                .Select(a => new { a, customer = a.specialOrderDetail.SpecialOrder.Customer })
                .Select(a => new { a.customer, receivedFirearms = a.a.a.ReceivedSerialItems, pod = a.a.a.a.pod });

            // Like the firearm query above, this produces one row per received item, here only on
            // lines whose product is a serialized non-firearm, and carries that item's serial
            // records. DefaultIfEmpty().FirstOrDefault() gives null when the line has no special
            // order detail. The ?? then builds a placeholder chain ending in an empty Customer, so
            // reading .SpecialOrder.Customer never meets a null. The PurchaseOrder projected along
            // the way is dropped in the final select.
            var serializedNonFirearms = (from pod in
                dataService.GetById<PurchaseOrder>(poId).PurchaseOrderDetails
                where pod.Product.IsSerialNonFireArm
                from receivedItem in pod.ReceivedItems
                select new { pod, receivedItem }).Select(a => new { a, a.pod.PurchaseOrder })
                .Select(a => new { a, a.a.receivedItem.ReceivedSerialItems })
                .Select(
                    a =>
                        new
                        {
                            a,
                            specialOrderDetail = a.a.a.pod.SpecialOrderDetails.DefaultIfEmpty().FirstOrDefault() ??
                                                 new SpecialOrderDetail()
                                                 {
                                                     SpecialOrder = new SpecialOrder()
                                                     {
                                                         Customer = new Customer()
                                                     }
                                                 }
                        })
                .Select(a => new { a, customer = a.specialOrderDetail.SpecialOrder.Customer })
                .Select(
                    a =>
                        new
                        {
                            a.customer,
                            receivedSerialNonFirearms = a.a.a.ReceivedSerialItems,
                            pod = a.a.a.a.a.pod
                        });

            // Has no product filter, so every received item on every line gives one row. For
            // example, lines with 2 and 1 received items yield 3 rows. Each row gets the same
            // placeholder-customer fallback as the queries above.
            var serializedItems = (from pod in
                dataService.GetById<PurchaseOrder>(poId).PurchaseOrderDetails
                from receivedItem in pod.ReceivedItems
                select new { pod, receivedItem }).Select(
                    a =>
                        new
                        {
                            a,
                            specialOrderDetail = a.pod.SpecialOrderDetails.DefaultIfEmpty().FirstOrDefault() ??
                                                 new SpecialOrderDetail()
                                                 {
                                                     SpecialOrder = new SpecialOrder()
                                                     {
                                                         Customer = new Customer()
                                                     }
                                                 }
                        })
                .Select(a => new { a, customer = a.specialOrderDetail.SpecialOrder.Customer })
                .Select(a => new { a.a.a.receivedItem, customer = a.customer, pod = a.a.a.pod });

            // Each row becomes one report item line, labelled with the special-order customer's
            // FullName, or the empty placeholder customer's when the line has no special order.
            model.ItemDetails = (serializedItems
                .Select(i =>
                    ReceivingReportTranslator.ToReportModel(i.receivedItem.ConvertToModel(), i.pod.ConvertToModel(), i.customer.FullName))).ToList();

            var firearmList = new List<SerializedItemDetailReportModel>();

            foreach (var firearm in firearms)
            {
                var podModel = firearm.pod.ConvertToModel();
                // The vendor part number comes from the first active ProductVendor whose VendorId
                // matches the detail line's vendor. It is empty when the product is missing or
                // nothing matches.
                var vendorPartNumber = podModel.Product?
                                           .ProductVendors
                                           .FirstOrDefault(x => x.Active && x.VendorId == podModel.VendorId)?.VendorPartNumber ?? string.Empty;

                // The item number is worked out once per received firearm row and then shared by
                // every serial under it.
                var productNumber = podModel.Product?.ItemNumber ?? string.Empty;

                // Each serial record of a received firearm becomes its own report line. For
                // example, a received item holding 3 serials adds 3 entries to Firearms.
                foreach (var receivedFirearm in firearm.receivedFirearms)
                {
                    var serializedItem = ReceivingReportTranslator.ToReportModel(receivedFirearm.ConvertToFirearmInventoryModel());
                    serializedItem.ItemNumber = productNumber;
                    serializedItem.VendorPartNumber = vendorPartNumber;
                    firearmList.Add(serializedItem);
                }
            }
            model.Firearms = firearmList;

            var serializeNonFirearmList = new List<SerializedItemDetailReportModel>();

            foreach (var serializedNonFirearm in serializedNonFirearms)
            {
                var podModel = serializedNonFirearm.pod.ConvertToModel();
                var vendorPartNumber = podModel.Product?
                                           .ProductVendors
                                           .FirstOrDefault(x => x.Active && x.VendorId == podModel.VendorId)?.VendorPartNumber ?? string.Empty;

                // Non-firearm serial lines show the product description where the firearm lines
                // show the item number.
                var description = podModel.Product?.Description ?? string.Empty;

                // As with firearms, each serial record adds one report line, stamped with the part
                // number and description worked out for its detail line.
                foreach (var receivedSerializedNonFirearm in serializedNonFirearm.receivedSerialNonFirearms)
                {
                    var serializedNonFirearmItem =
                        ReceivingReportTranslator.ToReportModel(receivedSerializedNonFirearm.ConvertToSerialTrackModel());
                    serializedNonFirearmItem.VendorPartNumber = vendorPartNumber;
                    serializedNonFirearmItem.Description = description;
                    serializeNonFirearmList.Add(serializedNonFirearmItem);
                }
            }
            model.SerializedNonFirearms = serializeNonFirearmList;
            return model;
        }

        /// <summary>
        /// Builds one model per detail entity, in input order. The flags only add related data, so
        /// a call with all flags false still sets the base fields and HasCustomer.
        /// </summary>
        private List<PurchaseOrderDetailModel> ConvertToPurchaseOrderDetailModel(
            IEnumerable<PurchaseOrderDetail> purchaseOrderDetails, bool isInvoicedItemsNeeded, bool isReceivedItemsNeeded, bool isQtyreturnedNeeded)
        {
            var purchaseOrderDetailModels = new List<PurchaseOrderDetailModel>();
            foreach (var purchaseOrderDetail in purchaseOrderDetails)
            {
                var purchaseOrderDetailModel = purchaseOrderDetail.ConvertToModel();
                if (isReceivedItemsNeeded)
                {
                    // Inactive received items are filtered out, and the list is replaced rather
                    // than appended to.
                    purchaseOrderDetailModel.ReceivedItems =
                        purchaseOrderDetail.ReceivedItems.Where(x => x.Active).Select(x => x.ConvertToModel()).ToList();
                }
                // The invoiced item is copied only when it exists and is active. Otherwise the
                // model keeps whatever ConvertToModel left in it.
                if (isInvoicedItemsNeeded && purchaseOrderDetail.InvoicedItem != null &&
                    purchaseOrderDetail.InvoicedItem.Active)
                {
                    purchaseOrderDetailModel.InvoicedItem = purchaseOrderDetail.InvoicedItem.ConvertToModel();  
                }
                if (isQtyreturnedNeeded)
                {
                    // Adds up only active returns. For example, active returns of 2 and 1 plus an
                    // inactive return of 5 give 3, and a line with no active returns gives 0.
                    purchaseOrderDetailModel.QtyReturned =
                        purchaseOrderDetail.ReturnedItems.Where(x => x.Active).Sum(x => x.QuantityReturned);
                }

                // True when at least one special order detail links this line to a customer order,
                // whatever the flags.
                purchaseOrderDetailModel.HasCustomer = purchaseOrderDetail.SpecialOrderDetails.Any();

                purchaseOrderDetailModels.Add(purchaseOrderDetailModel);
            }

            return purchaseOrderDetailModels;
        }

        public void SaveReceivedItem(ReceivedItem receivedItem)
        {
            // Hands the entity straight to the receiving data service, with no conversion and no
            // ServiceDataAccessHandle scope.
            this.ResolveDataService<IReceivingDataService>().SaveReceivedItem(receivedItem);
        }

        /// <summary>
        /// Unlike GetPurchaseOrderWithReceivedItems, a missing id does not give null. The caller
        /// gets a new model whose Id and Name keep their default values.
        /// </summary>
        public StandardTermModel GetStandardTermById(int id)
        {
            using (ServiceDataAccessHandle)
            {
                var returnModel = new StandardTermModel();
                var standardTerm = DataServiceUnitOfWork.DataAccessService.GetById<StandardTerm>(id);
                if (standardTerm != null)
                {
                    returnModel.Id = standardTerm.StandardTermID;
                    returnModel.Name = standardTerm.Name;
                }
                return returnModel;
            }
        }

        public ReceivedItemModel GetReceivedItem(long receivedItemId)
        {
            // The received item returned by the data service is converted to a model directly,
            // outside any ServiceDataAccessHandle block.
            return ResolveDataService<IReceivingDataService>().GetReceivedItem(receivedItemId).ConvertToModel();
        }

        #endregion Receiving
    }
}
