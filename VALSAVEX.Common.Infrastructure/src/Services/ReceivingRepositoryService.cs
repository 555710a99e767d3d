/*
 * Provides the data access behind receiving goods for one company and store, over one lazily
 * created Entity Framework context shared by every method. Purchase orders are listed per vendor,
 * new orders, lines and received items are added to the context, and the caller persists them
 * through SaveChanges. Received lines are linked to open special order details by adding receiving
 * notifications. Vendor returns are listed, and deleting one reverses its stock effect,
 * deactivates its items and firearms, and deletes related firearm sale transactions.
 * RefreshContext or Dispose throws away the context, and with it any unsaved changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity.Validation;
using System.Linq;
using System.Windows;
using FenveNor.Services.Core.Configuration;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using AxisBusinessService.Interfaces.ProductServices;
using Axis.Shared.Common.Helpers;
using Axis.Shared.Common.Logging;
using VALSAVEX.Common.Infrastructure.Interfaces.Firearms;
using VALSAVEX.Common.Infrastructure.Interfaces.Receiving;
using VALSAVEX.Common.Infrastructure.Resources;
using Microsoft.Practices.ServiceLocation;

namespace VALSAVEX.Common.Infrastructure.Services
{
    /// <summary>
    /// Every query is limited to SelectedCompanyId and SelectedStoreId, so both must be set before
    /// any method is called; the two constructors are the only places that set them.
    /// </summary>
    public class ReceivingRepositoryService : IReceivingRepositoryService, IDisposable
    {
        private TALLARIOEntities _db;

        #region public properties

        public int SelectedCompanyId { get; set; }
        public int SelectedStoreId { get; set; }

        /// <summary>
        /// Created on first use. RefreshContext and Dispose set it back to null, so the next access
        /// starts a fresh context with nothing tracked.
        /// </summary>
        public TALLARIOEntities Context
        {
            get
            {
                //lazy loading
                if (_db == null)
                {                   
                    _db = new TALLARIOEntities();
                }
                return _db;
            }

            private set
            {
                _db = value;
            }
        }

        #endregion

        #region Constructors

        public ReceivingRepositoryService()
        {
            // The company and store are read once, here; a later change to the settings does not
            // reach an instance that already exists.
            var compnanyStoreSettings = ServiceLocator.Current.GetInstance<ICompanyStoreSettings>();
            this.SelectedCompanyId = compnanyStoreSettings.CompanyId;
            this.SelectedStoreId = compnanyStoreSettings.StoreId;
        }
        public ReceivingRepositoryService(int SelectedCompanyId, int SelectedStoreId)
        {
            this.SelectedCompanyId = SelectedCompanyId;
            this.SelectedStoreId = SelectedStoreId;
        }
        /// <summary>
        /// Passes false, so the finalizer leaves the context alone; only an explicit Dispose call
        /// disposes it.
        /// </summary>
        ~ReceivingRepositoryService()
        {
            Dispose(false);
        }   
        #endregion

        #region public methods

        public List<PurchaseOrder> GetPOList(Vendor selectedVendor)
        {
            // Oldest orders come first; the period overload sorts newest first instead.
            return getPOs(selectedVendor).OrderBy(po => po.PurchaseOrderDate).ToList(); 
        }

        /// <summary>
        /// Returns active orders of this vendor that are not fully received and were sent by email,
        /// fax or some other way (one of those three values is set). A fully invoiced order passes
        /// only when IsFullyReceived is explicitly false; when it is null, IsFullyInvoiced must be
        /// null or false. The query is deferred, so callers can add further filters before it runs.
        /// </summary>
        private IEnumerable<PurchaseOrder> getPOs(Vendor vendor)
        {
            return Context.PurchaseOrders.Where(po => po.Active && po.CompanyID == SelectedCompanyId && po.StoreID == SelectedStoreId && po.VendorID == vendor.VendorID && (po.IsFullyReceived == null || po.IsFullyReceived == false) 
                && (po.IsFullyInvoiced == null || po.IsFullyInvoiced == false || po.IsFullyReceived == false ) && (po.Emailed != null || po.Faxed != null || po.OtherTrx != null));
        }

        public List<PurchaseOrder> GetPOList(Vendor selectedVendor, DateTime periodStart, DateTime periodEnd)
        {
            // Only orders that have received something, with the last receipt between the start of
            // periodStart's day and the end of periodEnd's day, both ends included.
            return getPOs(selectedVendor)
                .Where(po => po.LastDateReceived != null)
                .Where(po => po.LastDateReceived >= periodStart.BeginningOfDay() && po.LastDateReceived <= periodEnd.EndOfDay())
                .OrderByDescending(po => po.PurchaseOrderDate)
                .ToList();
        }

        /// <summary>
        /// Only sets the flag to true for unposted invoices; posted invoices keep whatever value
        /// they already have, and nothing is reset to false.
        /// </summary>
        public void UpdateInvoiceDeleteAllowed(List<VendorInvoice> InvoiceList)
        {
            if (InvoiceList == null)
                return;

            InvoiceList.ForEach(vi =>
            {
                if (vi.IsPosted == false)
                {
                    vi.CanUserDelete = true;
                }
            });
        }

        /// <summary>
        /// Only orders with no received status at all (null) become deletable; an order whose
        /// IsFullyReceived is false does not.
        /// </summary>
        public void UpdatePODeleteAllowed(ObservableCollection<PurchaseOrder> poList)
        {
            if (poList == null)
                return;

            poList.Where(po => po.IsFullyReceived == null)
                .ToList()
                .ForEach(po =>
                {
                    po.CanUserDelete = true;
                });
        }

        /// <summary>
        /// The invoice itself is excluded by its ID, so saving an existing invoice unchanged does
        /// not count as a duplicate. Both numbers are trimmed, so "INV1 " and "INV1" match.
        /// </summary>
        public bool IsInvoiceNumberDuplicatedWithinVendor(VendorInvoice vendorInvoice)
        {
            int companyID = SelectedCompanyId;
            int storeID = SelectedStoreId;

            return Context.VendorInvoices.Any(vi => vi.CompanyID == companyID && vi.StoreID == storeID && vi.Active
                && vi.VendorID == vendorInvoice.VendorID && vi.VendorInvoiceID != vendorInvoice.VendorInvoiceID
                && vi.InvoiceReferenceNumber.Trim() == vendorInvoice.InvoiceReferenceNumber.Trim());
        }

        /// <summary>
        /// Vendor numbers, and any other search type, are returned unchanged; the other two lookups
        /// return the product's UPC, or null after telling the user nothing was found.
        /// </summary>
        public string GetUpc(string itemIdentifier, SearchOptions searchType)
        {
            switch (searchType)
            {
                case SearchOptions.SearchByManufacturingNumber:
                    {
                        return SearchByManufacturingNumber(itemIdentifier);
                    }
                case SearchOptions.SearchByItemNumber:
                    {
                        return SearchByItemNumber(itemIdentifier);
                    }
                case SearchOptions.SearchByVendorNumber:
                    {
                        return itemIdentifier;
                    }
                default:
                    return itemIdentifier;
            }
        }

        private string SearchByManufacturingNumber(string itemIdentifier)
        {
            var upc = GetProductUPCByManufacturerNumber(itemIdentifier);

            if (!string.IsNullOrWhiteSpace(upc))
            {
                return upc;
            }

            // Shows a modal box and waits for the user before returning null, so this has to run
            // on the UI thread.
            MessageBox.Show("Item with this Manufacturer number cannot be found", "Item Not Found",
                MessageBoxButton.OK);

            return null;
        }

        private string SearchByItemNumber(string itemIdentifier)
        {
            var upc = GetProductByItemNumber(itemIdentifier);

            if (!string.IsNullOrWhiteSpace(upc))
            {
                return upc;
            }

            MessageBox.Show("Item with this Item number cannot be found", "Item Not Found",
                MessageBoxButton.OK);

            return null;
        }

        /// <summary>
        /// An unknown order gives an empty list, not null. Only active received items under active
        /// lines are returned.
        /// </summary>
        public List<ReceivedItem> GetReceivedItemsList(long purchaseOrderID)
        {
            List<ReceivedItem> receivedItems;
            var po = Context.PurchaseOrders.FirstOrDefault(p => p.PurchaseOrderID == purchaseOrderID);

            if (po == null)
            {
                receivedItems = new List<ReceivedItem>();
            }
            else
            {
                receivedItems = po.PurchaseOrderDetails.Where(pod => pod.Active)
                    .SelectMany(pod => pod.ReceivedItems.Where(ri => ri.Active)).ToList();

                // Keeps the quantity and cost as loaded from the database, so they remain
                // available after the user edits the current values.
                receivedItems.ForEach(ri => ri.PrevQtyReceived = ri.QtyReceived);
                receivedItems.ForEach(ri => ri.PreviousReceivedCost = ri.ReceivedCost);
            }

            return receivedItems;
        }

        /// <summary>
        /// The order is marked inactive first. For each line, the pending changes are saved, the
        /// product's on-order quantity is recalculated while the line is still active, and only
        /// then is the line deactivated. A final save writes the last line's change.
        /// </summary>
        public void DeletePO(PurchaseOrder PO)
        {
            PO.Active = false;

            foreach (var purchaseOrderDetail in PO.PurchaseOrderDetails)
            {
                Context.SaveChanges();
                if (purchaseOrderDetail.Active)
                {
                    //update qty ordered in product table based on POD's product
                    purchaseOrderDetail.Product.UpdateQuantityOnOrder(Context);
                }

                purchaseOrderDetail.Active = false;
            }

            Context.SaveChanges();
        }

        public List<Vendor> GetVendorList()
        {
            return Context.Vendors.Where(v => v.Active && v.CompanyID == SelectedCompanyId && v.StoreID == SelectedStoreId).OrderBy(v => v.VendorName).ToList();
        }

        public Vendor GetVendorById(int vendorId)
        {
            return Context.Vendors.FirstOrDefault(v => v.Active && v.CompanyID == SelectedCompanyId && v.StoreID == SelectedStoreId && v.VendorID == vendorId);
        }

        #region procs; delete when finished procs

        #region case product


        /// <summary>
        /// Looks up the case mapping by the case UPC, giving null when this store has none.
        /// </summary>
        public CaseQuantity GetCaseQuantity(string upc)
        {
            return
                Context.CaseQuantities.Where(
                    cq => cq.Active && cq.CompanyID == SelectedCompanyId && cq.StoreID == SelectedStoreId && cq.CaseUPC == upc)
                    .FirstOrDefault();
        }

        /// <summary>
        /// Finds the mapping in which this product is the unit, loads the case product and records
        /// how many units one case holds; for a mapping with UnitQuantity 12 the returned case
        /// product has UnitQtyInCase 12.
        /// </summary>
        public Product GetCaseProductofUnitProduct(Product unitProduct)
        {
            var cq = Context.CaseQuantities.Where(cq1 => cq1.Active && cq1.CompanyID == SelectedCompanyId && cq1.StoreID == SelectedStoreId && cq1.UnitUPC == unitProduct.ProductUPC).FirstOrDefault();

            if (cq == null) { return null; }

            var p = GetProductFromUPC(cq.CaseUPC);
            p.UnitQtyInCase = cq.UnitQuantity;
            return p;
        }

        #endregion

        /// <summary>
        /// Searches the product table first and the alias table second, and from an alias returns
        /// the real product it points to. Unlike several other queries here, neither search filters
        /// on Active.
        /// </summary>
        public Product GetProductFromUPC(string upc)
        {
            //success scenario. product found in product table
            Product product =
                Context.Products.Where(p1 => p1.CompanyID == SelectedCompanyId && p1.StoreID == SelectedStoreId && p1.ProductUPC == upc).FirstOrDefault();

            //if product is not found then check the alias; if found the create a new product to return
            if (product == null)
            {
                var aliasProduct = Context.AliasProducts.Where(p1 => p1.CompanyID == SelectedCompanyId && p1.StoreID == SelectedStoreId && p1.ProductUPC == upc).FirstOrDefault();

                if (aliasProduct != null)
                {
                    //found in alias
                    return Context.AliasProducts.Where(p1 => p1.CompanyID == SelectedCompanyId && p1.StoreID == SelectedStoreId && p1.ProductUPC == upc).FirstOrDefault().Product;
                }

            }

            return product;
        }

        public Product GetProductFromID(long ID)
        {
            // SingleOrDefault throws when more than one product in this store has this ID.
            return Context.Products.Where(p => p.CompanyID == SelectedCompanyId && p.StoreID == SelectedStoreId && p.ProductID == ID).SingleOrDefault();
        }

        /// <summary>
        /// New orders match special order details by UPC that have no order line yet.
        /// </summary>
        public IEnumerable<long> LinkNewPurchaseOrderToSpecialOrder(List<PurchaseOrder> selectedPOs)
        {
            return UpdateSOsReceived(selectedPOs, false);
        }

        /// <summary>
        /// Existing orders match special order details already tied to the order line and marked as
        /// ordered.
        /// </summary>
        public IEnumerable<long> LinkExistingPurchaseOrderToSpecialOrder(List<PurchaseOrder> selectedPOs)
        {
            return UpdateSOsReceived(selectedPOs, true);
        }

        //returns products of special orders that were not added in the PSOLookup screen (products that came directly from Receiving)
        private IEnumerable<long> UpdateSOsReceived(List<PurchaseOrder> selectedPOs, bool isExistingPO)
        {
            // Collects product IDs for lines with a blank UPC that were linked to a special order
            // detail; one ID is added per unit linked, so an ID can appear more than once.
            List<long> productIDNotLinkedToSO = new List<long>();

            foreach (PurchaseOrder po in selectedPOs)
            {
                //scenario when the series number is blank
                //the special order details that has same productid as the received items productid
                //but doesnt have a PurchaseOrderDetailID
                foreach (PurchaseOrderDetail pod in po.PurchaseOrderDetails)
                {
                    // Only the first item received today counts; lines with nothing received today
                    // link no special orders but are still saved below.
                    var ri = pod.ReceivedItems.Where(ri1 => ri1.ReceivedDate != null && ((DateTime)ri1.ReceivedDate).Date == DateTime.Now.Date).FirstOrDefault();
                    int receivedqty;

                    if (ri != null)
                    {
                        // Counts units, not cases: with a case quantity of 12 and 2 received this
                        // round, the loop runs 24 times and links at most one special order detail
                        // per pass.
                        receivedqty = ri.CQ == null ? ri.QtyReceivedInThisRound : ri.CQ.UnitQuantity * ri.QtyReceivedInThisRound;

                        for (int i = 0; i < receivedqty; i++)
                        {
                            IEnumerable<SpecialOrderDetail> sodetLists;

                            if (isExistingPO)
                            {
                                sodetLists = from sodet in Context.SpecialOrderDetails
                                             where sodet.Active &&
                                             sodet.PurchaseOrderDetailID == pod.PurchaseOrderDetailID &&
                                             sodet.SpecialOrder.SpecialOrderDeliveredDate == null &&
                                             !sodet.SpecialOrderReceivingNotifications.Any(sorn => sorn.Active) &&
                                             sodet.Ordered == true && sodet.Received == false && sodet.Delivered == false
                                             select sodet;
                            }
                            else
                            {
                                sodetLists = from sodet in Context.SpecialOrderDetails
                                             where sodet.UPC == pod.UPC && sodet.Active && sodet.PurchaseOrderDetailID == null &&
                                             sodet.SpecialOrder.SpecialOrderDeliveredDate == null &&
                                             !sodet.SpecialOrderReceivingNotifications.Any(sorn => sorn.Active) &&
                                             sodet.Received == false && sodet.Delivered == false
                                             select sodet;
                              }
                            // No more candidates for this line, so the rest of its units are left
                            // unlinked.
                            if (!sodetLists.Any()) { break; }

                            //get the sodet with no receiving notification
                            var sodet1 = sodetLists.ToList().FirstOrDefault(sodet => !sodet.SpecialOrderReceivingNotifications.Any(sorcv => sorcv.Active == true));
                            if (sodet1 == null) { break; }

                            //scenario item doenst have serial numer.
                            //add it to the list received items that was not from the special order
                            if (string.IsNullOrWhiteSpace(pod.UPC))
                            {
                                productIDNotLinkedToSO.Add(pod.ProductID);
                            }

                            // Marks the detail as received against this line, then records a
                            // receiving notification for it. The notification also excludes this
                            // detail from later calls, because both queries skip details with an
                            // active notification.
                            sodet1.Ordered = true;
                            sodet1.Received = true;
                            sodet1.PurchaseOrderDetail = pod;
                            HelperFunctions.UpdateCommonFields(sodet1);

                            var sorn = new SpecialOrderReceivingNotification();
                            sorn.SpecialOrderDetailID = sodet1.SpecialOrderDetailID;
                            sorn.PurchaseOrderDetail = pod;
                            sorn.PurchaseOrderDetailID = pod.PurchaseOrderDetailID;

                            HelperFunctions.SetCommonFields(sorn);
                            Context.SpecialOrderReceivingNotifications.Add(sorn);
                        }
                    }

                    // Saved once per line, after all of its units have been handled.
                    Context.SaveChanges();
                }

                // Runs after every line of the order has been saved, so committed quantities are
                // recalculated with this order's new links in place.
                foreach (PurchaseOrderDetail pod1 in po.PurchaseOrderDetails)
                {
                    //update po quantity committed
                    pod1.Product.UpdateQuantityCommitted(Context);
                }

                Context.SaveChanges();
            }

            return productIDNotLinkedToSO;
        }

        #region serials

        /// <summary>
        /// Firearms always count as serialized; other products count only with an active serial UPC
        /// row in this store.
        /// </summary>
        public bool IsSerialized(Product p)
        {
            if (p.IsFirearm == true) { return true; }

            if (Context.SerialUPCs.Any(s => s.ProductID == p.ProductID && s.CompanyID == SelectedCompanyId && s.StoreID == SelectedStoreId && s.Active == true)) 
            { return true; }

            return false;
        }

        // nonFirearmItems are items that would trigger a serial nmber audit. the receiving module should track serials based on a completely different set of criteria
        //all items that returns true to this method will redirect the user to the serial module and scan every qty ordered
        public bool IsSerializedNonFirearm(string upc)
        {
            // Unknown UPCs and firearms both give false.
            bool ret = false;
            var product = GetProductFromUPC(upc);

            if (product != null && product.IsFirearm == false)
            {
                ret = IsSerialized(product);
            }

            return ret;
        }

        public bool DoesSerialExist(string serialno)
        {
            // Only active serials in this store are checked, so a serial held by another store, or
            // an inactive one, is not reported as existing.
            return Context.SerialTracks.Where(st => st.CompanyID == SelectedCompanyId && st.StoreID == SelectedStoreId && st.Active == true && st.SerialNumber == serialno).Any();
        }

        /// <summary>
        /// Only adds the serials to the context; they are written by the next SaveChanges call.
        /// </summary>
        public void AddSerialTracks(ObservableCollection<SerialTrack> serials)
        {
            foreach (var s in serials)
            {
                Context.SerialTracks.Add(s);
            }
        }

        #endregion

        #endregion

        #region vendor returns

        public List<VendorReturn> GetVendorReturnsList(int vendorID, DateTime? fromDate, DateTime? toDate)
        {
            var vrlist =
                Context.VendorReturns.Where(
                    vr =>
                        vr.Active && vr.CompanyID == SelectedCompanyId && vr.StoreID == SelectedStoreId &&
                        vr.VendorID == vendorID);

            // The date filter applies only when both ends are given; with one end missing every
            // return of the vendor is listed. Both bounds are inclusive and compared as given,
            // time included.
            if (fromDate.HasValue && toDate.HasValue)
            {
                vrlist = vrlist.Where(vr => vr.ReturnDate >= fromDate.Value && vr.ReturnDate <= toDate.Value);
            }

            return vrlist.ToList();
        }

        public void DeleteVendorReturn(VendorReturn vendorReturn, IFirearmDeleteTransaction firearmsRepositoryService)
        {
            // Unsaved returns (ID 0) and returns already inactive are left untouched.
            if (vendorReturn.VendorReturnID == 0 || !vendorReturn.Active)
                return;

            HelperFunctions.SetCommonFields(vendorReturn);

            var employeeSettings = ServiceLocator.Current.GetInstance<IEmployeeSettings>();
            // The company and store for the stock adjustment and the firearm deletion come from
            // the settings, not from SelectedCompanyId and SelectedStoreId.
            var companyStoreSettings = ServiceLocator.Current.GetInstance<ICompanyStoreSettings>();

            // Has to come before the final save, because it reads the return and its active items
            // from the database; once saved as inactive, those items would be skipped and no stock
            // would be reversed.
            AdjustProductSummaryFieldsPriorToDelete(vendorReturn, Context, companyStoreSettings.CompanyId, companyStoreSettings.StoreId);

            vendorReturn.Active = false;

            var returnedItems = vendorReturn.ReturnedItems.Where(ri => ri.Active).ToList();

            returnedItems.ForEach(ri =>
            {
                HelperFunctions.SetCommonFields(ri);
                ri.Active = false;
            });

            // For every active returned firearm that still has an active outbound record, the
            // matching firearm sale transaction is deleted through the given service, which is
            // handed this context.
            returnedItems.SelectMany(ri => ri.ReturnedFirearms)
                .Where(rf => rf.Active)
                .ToList()
                .ForEach(returnedFirearm =>
                {
                    HelperFunctions.SetCommonFields(returnedFirearm);
                    returnedFirearm.Active = false;

                    var outboundFirearm = returnedFirearm.FirearmInventory.OutboundFirearms.FirstOrDefault(of => of.Active);

                    if (outboundFirearm != null)
                    {
                        firearmsRepositoryService.DeleteSalesTransaction(companyStoreSettings.CompanyId, companyStoreSettings.StoreId,
                            outboundFirearm.FirearmTransaction.TransactionNumber, employeeSettings.EmployeeId, Context);
                    }
                });

            // One save writes the deactivations together with the quantity changes made through
            // the same context.
            Context.SaveChanges();
        }

        /// <summary>
        /// Reads the return through a separate, short-lived context, so the items counted are the
        /// ones stored in the database and not any unsaved edits in the given context. The quantity
        /// updates are made on the given context and are saved by its caller.
        /// </summary>
        public static void AdjustProductSummaryFieldsPriorToDelete(VendorReturn vendorReturn, TALLARIOEntities context, int companyId, int storeId)
        {
            if (vendorReturn.VendorReturnID == 0)
                return;

            using (var db = new TALLARIOEntities())
            {
                var productBusinessService = ServiceLocator.Current.GetInstance<IProductBusinessService>();
                var savedVendorReturn = db.VendorReturns.FirstOrDefault(vr => vr.VendorReturnID == vendorReturn.VendorReturnID);

                if (savedVendorReturn == null)
                    return;

                foreach (var returnedItem in savedVendorReturn.ReturnedItems.Where(ri => ri.Active))
                {
                    var productWithUnitQuantity = Product.GetProductWithUnitQuantity(context, returnedItem.UPC, companyId, storeId);
                    var product = productWithUnitQuantity.Item1;

                    // Firearms and UPCs with no product are skipped. For other items the effect is
                    // applied negated, so an item whose computed PhysicalQoH effect is 3 changes
                    // the physical quantity on hand by -3.
                    if (product != null && !product.IsFirearm)
                    {
                        var effect = returnedItem.ComputeReturnedItemsEffectOnProductSummaryFields(db);
                        productBusinessService.UpdatePhysicalQoH(context, product, -effect.PhysicalQoH);
                        StandardFieldsExtensions.UpdateCommonFields(product);
                        product.UpdateQuantityOnOrder(context);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Every tracked entity and unsaved change is dropped; the next access to Context builds a
        /// new one.
        /// </summary>
        public void RefreshContext()
        {
            Context.Dispose();
            Context = null;
        }

        /// <summary>
        /// Returns the number of rows written, or -1 after logging any failure. The exception is
        /// not rethrown, and the context keeps the changes it could not write.
        /// </summary>
        public int SaveChanges()
        {
            try
            {
                return Context.SaveChanges();
            }
            catch (DbEntityValidationException exception)
            {
                LogManager.WriteException(exception, "Exception Occurred:");
                return -1;
            }
            catch (Exception exception)
            {
                LogManager.WriteException(exception, "Exception Occurred:");
                return -1;
            }
        }

        /// <summary>
        /// The new line orders nothing (QtyOrdered 0) and keeps the scanned unit UPC. The product
        /// and description are filled in only when the UPC resolves to a product, directly or
        /// through an alias.
        /// </summary>
        public PurchaseOrderDetail AddNewPOD(string unitUPC, PurchaseOrder selectedPO)
        {
            var searchedProduct = GetProductFromUPC(unitUPC);
            var newpod = new PurchaseOrderDetail();
            newpod.PurchaseOrderID = selectedPO.PurchaseOrderID;
            newpod.PurchaseOrder = selectedPO;
            newpod.QtyOrdered = 0;
            newpod.CompanyID = selectedPO.CompanyID;
            newpod.StoreID = selectedPO.StoreID;
            newpod.Active = true;
            newpod.UPC = unitUPC; /*scanned Unit UPC*/

            if (searchedProduct != null)
            {
                newpod.Description = searchedProduct.ProductDescription;
                newpod.Product = searchedProduct;
                newpod.ProductID = searchedProduct.ProductID;
            }

            HelperFunctions.SetCommonFields(newpod);
            Context.PurchaseOrderDetails.Add(newpod);
            // Adding the line to the order's own collection as well makes it show among the
            // order's lines before anything is saved.
            selectedPO.PurchaseOrderDetails.Add(newpod);

            return newpod;
        }

        public ReceivedItem AddNewReceivedItem(PurchaseOrderDetail newpod)
        {
            var newItem = new ReceivedItem();
            newItem.PurchaseOrderDetail = newpod;
            // When the line is not saved yet, this ID is 0 and the navigation property set above
            // carries the link.
            newItem.PurchaseOrderDetailID = newpod.PurchaseOrderDetailID;
            newItem.CompanyID = newpod.CompanyID;
            newItem.StoreID = newpod.StoreID;
            // Stamped with the current time, so UpdateSOsReceived picks this item up as received
            // today.
            newItem.ReceivedDate = DateTime.Now;
            newItem.DescriptionDisplay = newpod.Description;
            newItem.UPCDisplay = newpod.UPC;
            newItem.TotalQtyReceivedDisplay = 0;
            newItem.QtyOrderedDisplay = 0;
            newItem.Active = true;
            HelperFunctions.SetCommonFields(newItem);
            Context.ReceivedItems.Add(newItem);
            newpod.ReceivedItems.Add(newItem);

            return newItem;
        }

        public void RemoveRI(ReceivedItem currentRI)
        {
            if (currentRI != null)
            {
                Context.ReceivedItems.Remove(currentRI);
            }
        }

        /// <summary>
        /// Only unsaved invoiced items (ID 0) are removed; saved ones and null are ignored.
        /// </summary>
        public void RemoveII(InvoicedItem currentII)
        {
            if (currentII != null && currentII.InvoicedItemID == 0)
            {
                Context.InvoicedItems.Remove(currentII);
            }
        }

        /// <summary>
        /// Adds the items to the context only; nothing is written until SaveChanges is called.
        /// </summary>
        public void SaveReceivedSerialItems(List<ReceivedSerialItem> rsiList)
        {
            foreach (var item in rsiList)
            {
                HelperFunctions.SetCommonFields(item);
                Context.ReceivedSerialItems.Add(item);
            }
        }

        public string GetProductUPCByManufacturerNumber(string manufacturerNumber)
        {
            // Gives the UPC of the first product with this manufacturer reference, or null when
            // none matches.
            return
                Context.Products.Where(
                    p =>
                        p.CompanyID == SelectedCompanyId && p.StoreID == SelectedStoreId &&
                        p.ManufacturerReference == manufacturerNumber).Select(p => p.ProductUPC).FirstOrDefault();
        }

        public string GetProductByItemNumber(string itemNumber)
        {
            // Gives the UPC of the first product with this item number, or null when none matches.
            return
                Context.Products.Where(
                    p => p.CompanyID == SelectedCompanyId && p.StoreID == SelectedStoreId && p.ItemNmbr == itemNumber)
                    .Select(p => p.ProductUPC)
                    .FirstOrDefault();
        }

        public PurchaseOrder CreateNewPO(Vendor vendor)
        {
            // The order is marked as sent by another way (OtherTrx), so it passes the open-order
            // filter used by GetPOList. The address, terms and shipping fields are set to empty
            // strings or zero.
            PurchaseOrder newPO = new PurchaseOrder();
            HelperFunctions.SetCommonFields(newPO);
            newPO.VendorID = vendor.VendorID;
            newPO.Vendor = vendor;
            newPO.EmployeeID = newPO.UpdateUserID;
            newPO.PurchaseOrderDate = DateTime.Now;
            newPO.BillToName = String.Empty;
            newPO.BillToAddr1 = String.Empty;
            newPO.BillToAddr2 = String.Empty;
            newPO.BillToAddrCity = String.Empty;
            newPO.BillToAddrState = String.Empty;
            newPO.BillToAddrZip = String.Empty;
            newPO.BillToAddrCountry = String.Empty;
            newPO.Terms = String.Empty;
            newPO.ShipToStoreID = 0;
            newPO.ShipVia = String.Empty;
            newPO.ShippingAccount = String.Empty;
            newPO.EstimatedShippingAmount = 0;
            newPO.ShipDate = DateTime.Now.Date;
            newPO.VendorOrderNo = String.Empty;
            newPO.OtherTrx = DateTime.Now.Date;
            Context.PurchaseOrders.Add(newPO);
            // The first save gives the order its ID, which the order number needs, so a second
            // save is required to store that number.
            Context.SaveChanges();

            string datestring = DateTime.Now.ToString("yyMMdd");
            // The middle part holds the last three digits of the ID, padded to three: ID 7 gives
            // 007 and ID 12345 gives 345. The number is the date as yyMMdd, that part and "-0", so
            // the same three digits can repeat on one day.
            newPO.PurchaseOrderNumber = datestring + "-" + newPO.PurchaseOrderID.ToString("000").Substring(newPO.PurchaseOrderID.ToString("000").Length - 3) + "-0";

            Context.SaveChanges();

            return newPO;
        }

        #endregion

        #region dispose support

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only an explicit Dispose call disposes the context; the finalizer passes false and does
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.Context != null)
                {
                    this.Context.Dispose();
                    this.Context = null;
                }
            }
        } 

        #endregion
    }
}
