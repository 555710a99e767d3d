#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.ComponentModel.Composition;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using FenveNor.Services.Core.Configuration;
using VALSAVEX.Common.Infrastructure.Accounting;
using VALSAVEX.Common.Infrastructure.Resources;
using Axis.Shared.Common.Helpers;
using AxisBusinessService.Interfaces.CompanyStoreServices;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Interfaces.TaxServices;
using AxisBusinessService.Interfaces.WorkOrderServices;
using AxisBusinessService.Model.WorkOrders;
using AxisBusinessService.Model.Enums;

#endregion

namespace AxisBusinessService.Implementation.WorkOrderServices
{
    /// <summary>
    ///     Implements the business of Work Orders (time, parts, flat rate)
    /// </summary>
    [Export(typeof(IWorkOrderBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class WorkOrderBusinessService : IWorkOrderBusinessService
    {
        /// <summary>
        /// Used only by GetWorkOrderLockMinutes, to read the store's SalesOrderLockMinutes as the
        /// default lock length.
        /// </summary>
        private readonly ICompanyStoreBusinessService _companyStoreBusinessService;
        /// <summary>
        /// Supplies the CompanyId and StoreId that scope the detail, vendor, work order and FFL
        /// lookups to the current store.
        /// </summary>
        private readonly ICompanyStoreSettings _companyStoreSettings;
        /// <summary>
        /// Supplies the EmployeeId stamped on new detail lines and firearm transactions created by
        /// this service.
        /// </summary>
        private readonly IEmployeeSettings _employeeSettings;
        /// <summary>
        /// Used for kit validation, cost-of-goods-sold figures and committed-quantity recounts.
        /// </summary>
        private readonly IProductBusinessService _productBusinessService;
        /// <summary>
        /// Rounds percent-based tax amounts per tax rate. Flat-rate taxes are not passed through
        /// it.
        /// </summary>
        private readonly IProductTaxBusinessService _productTaxBusinessService;

        /// <summary>
        ///     Initializes a new instance of the <see cref="WorkOrderBusinessService" /> class.
        /// </summary>
        /// <param name="companyStoreBusinessService">The company store business service.</param> 
        /// <param name="companyStoreSettings">The company store settings.</param>
        /// <param name="employeeSettings">The employee settings.</param>
        /// <param name="productBusinessService">The product business service.</param>
        /// <param name="productTaxBusinessService">The product tax business service.</param>
        [ImportingConstructor]
        public WorkOrderBusinessService(ICompanyStoreBusinessService companyStoreBusinessService, 
            ICompanyStoreSettings companyStoreSettings, IEmployeeSettings employeeSettings, 
            IProductBusinessService productBusinessService, IProductTaxBusinessService productTaxBusinessService)
        {
            _companyStoreBusinessService = companyStoreBusinessService;
            _companyStoreSettings = companyStoreSettings;
            _employeeSettings = employeeSettings;
            _productBusinessService = productBusinessService;
            _productTaxBusinessService = productTaxBusinessService;
        }

        /// <summary>
        ///     Gets the work order labor product.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns></returns>
        public static Product GetWorkOrderLaborProduct(TALLARIOEntities context)
        {
            // Returns the first product whose ReservedProductID is Labor, the same value
            // GetGunsmithWorkOrderDetails uses to flag labor lines. Returns null when the store
            // has no such product, and callers must handle that.
            return context.Products.FirstOrDefault(p => p.ReservedProductID == (int)AxisConstantLibrary.Enums.ReservedProductID.Labor);
        }

        /// <summary>
        ///     Adds the work order products and applies pricing
        /// </summary>
        /// <param name="selectedProducts">The selected products.</param>
        /// <param name="customer">The customer.</param>
        /// <param name="context">The context.</param>
        /// <param name="wo">The wo.</param>
        /// <returns></returns>
        public string AddWorkOrderProductsWithPricing(IEnumerable<Product> selectedProducts, Customer customer,
            TALLARIOEntities context, WorkOrder wo)
        {
            // Each selected product becomes one new detail line with quantity 1. Nothing is merged
            // with lines already on the order, so selecting the same product twice gives two
            // lines.
            foreach (var product in selectedProducts)
            {
                // Reloads the product with its tax and kit graph, matched on product, company and
                // store ids. The passed-in product still supplies price, description and discount.
                // If no match is found, the line is still added but gets no kit rows and no tax
                // rows.
                var currProduct = context.Products.Include("ProductTaxes.TaxType.TaxRates")
                                            .Include("ProductKitItems.Product.ProductTaxes.TaxType.TaxRates")
                                            .SingleOrDefault(p => p.ProductID == product.ProductID
                                                && p.CompanyID == product.CompanyID && p.StoreID == product.StoreID);
                // NewPrice becomes the line's Cost, the charged price, while Price stays as
                // RegularPrice. For example, a 50.00 product with a 10% discount is charged 45.00
                // against a regular 50.00.
                var discountedPrice = Pricing.GetProductDiscountedPrice(product, customer);

                var detail = new WorkOrderDetail
                {
                    EmployeeID = _employeeSettings.EmployeeId,
                    ProductID = product.ProductID,
                    Description = product.ProductDescription,
                    RegularPrice = product.Price,
                    Cost = discountedPrice.NewPrice,
                    Quantity = 1,
                    Active = true
                };

                // Only a membership discount that carries a membership or incentive id gets a
                // DiscountDetail. The DiscountDetail records the saving, so a RegularPrice of
                // 50.00 and a Cost of 45.00 store an Amount of 5.00.
                if (discountedPrice.DiscountType == AxisConstantLibrary.DiscountConstants.TypeMembership &&
                    (discountedPrice.MembershipIncentiveID != null || discountedPrice.MembershipID != null))
                {
                    var discountDetail = new DiscountDetail
                    {
                        MembershipID = discountedPrice.MembershipID,
                        MembershipIncentiveID = discountedPrice.MembershipIncentiveID,
                        Amount = detail.RegularPrice - detail.Cost
                    };
                    // New entities in this class go through SetCommonFields before they are
                    // attached, and updated ones go through UpdateCommonFields.
                    HelperFunctions.SetCommonFields(discountDetail);

                    detail.DiscountDetail = discountDetail;
                }

                if (currProduct != null)
                {
                    // Kits are validated, expanded into one ProductKitDetail per unit of each
                    // component, repriced and then taxed per unit row.
                    if (currProduct.IsProductKit)
                    {
                        // Validate that kit details exist
                        var validationResult = _productBusinessService.IsValidKit(currProduct, true);
                        // A non-empty string is the validation message and is returned at once. No
                        // save has run for this call, although lines added for earlier products in
                        // the loop are already in wo.WorkOrderDetails.
                        if (!string.IsNullOrEmpty(validationResult))
                        {
                            return validationResult;
                        }

                        // Only active kit items expand. An item with Quantity 3 becomes three
                        // rows, each at AdjustedRetailPrice, so every row stands for one unit
                        // before CalculateKitDetailPrices redistributes the line price.
                        foreach (var productKitItem in currProduct.ProductKitItems.Where(pki => pki.Active))
                        {
                            for (var i = 0; i < productKitItem.Quantity; i++)
                            {
                                ProductKitDetail pkki = new ProductKitDetail
                                {
                                    Product = productKitItem.Product,
                                    RegularPrice = productKitItem.AdjustedRetailPrice,
                                    PriceCharged = productKitItem.AdjustedRetailPrice,
                                    Active = true
                                };
                                
                                pkki.SetCommonFields();
                                detail.ProductKitDetails.Add(pkki);
                            }
                        }

                        // calculate the discount for kit detail items
                        // if discount applies to entire kit, the difference between the original retail
                        // amount and the discounted retail amount will be distributed
                        // if discount applies to each member in the kit, the discount amounts will be added together
                        // and applied to the subtotal
                        HelperFunctions.CalculateKitDetailPrices(detail.ProductKitDetails,
                            product.Price, detail.Cost, discountedPrice.DiscountType,
                            discountedPrice.MembershipIncentiveID, discountedPrice.MembershipID);

                        // Add Taxes for each item
                        foreach (var pkd in detail.ProductKitDetails)
                        {
                            // Percent rates are TaxRateValue × PriceCharged × line Quantity, then
                            // rounded per rate. Other rate types are TaxRateValue × Quantity. For
                            // example, a rate value of 0.08 on a 20.00 row with quantity 1 gives
                            // 1.60 before rounding.
                            foreach (var productTaxRate in pkd.Product.ProductTaxRates)
                            {
                                var pkdTaxAmount = new ProductKitDetailTax
                                                       {
                                                           TaxRateID = productTaxRate.TaxRateID,
                                                           TaxAmount = productTaxRate.TaxType.TaxRateType == (int)AxisConstantLibrary.Enums.TaxRateTypeEnum.Percent
                                                                           ? _productTaxBusinessService
                                                                                 .RoundTaxAmount(productTaxRate.TaxRateValue *
                                                                                 pkd.PriceCharged *
                                                                                 detail.Quantity,
                                                                                   productTaxRate.TaxRateID)
                                                                           : productTaxRate.TaxRateValue *
                                                                             detail.Quantity
                                                       };

                                pkdTaxAmount.SetCommonFields();
                                pkd.ProductKitDetailTaxes.Add(pkdTaxAmount);
                            }
                        }

                        // Add aggregated Taxes to the Product kit detail.
                        // Sum by TaxRateId. build a list of details.
                        foreach (var group in from pkd in detail.ProductKitDetails from pkdt in pkd.ProductKitDetailTaxes group pkdt by pkdt.TaxRateID)
                        {
                            // The line's tax rows are the per-rate sums of the unit-row taxes.
                            // Rows taxed 1.60 and 0.80 at the same TaxRateID give one
                            // WorkOrderDetailTax of 2.40. Rounding happens per unit row before
                            // summing, not on the total.
                            var wodTaxAmount = new WorkOrderDetailTax
                            {
                                TaxRateID = @group.Key, 
                                TaxAmount = @group.Sum(pkdt => pkdt.TaxAmount),
                            };

                            wodTaxAmount.SetCommonFields();
                            detail.WorkOrderDetailTaxes.Add(wodTaxAmount);
                        }
                    }
                    else
                    {
                        // For a plain product there is one tax row per product tax rate, computed
                        // on Cost, the discounted price, times Quantity. RegularPrice is not used
                        // here.
                        foreach (var workOrderDetailTax in
                            currProduct.ProductTaxRates.Select(
                                productTaxRate => new WorkOrderDetailTax
                                                      {
                                                          TaxRateID = productTaxRate.TaxRateID,
                                                          TaxAmount = productTaxRate.TaxType.TaxRateType == (int)AxisConstantLibrary.Enums.TaxRateTypeEnum.Percent
                                                                          ? _productTaxBusinessService
                                                                                .RoundTaxAmount(productTaxRate.TaxRateValue *
                                                                                detail.Cost * detail.Quantity,
                                                                                  productTaxRate.TaxRateID)
                                                                          : productTaxRate.TaxRateValue *
                                                                            detail.Quantity
                                                      }))
                        {
                            workOrderDetailTax.SetCommonFields();
                            detail.WorkOrderDetailTaxes.Add(workOrderDetailTax);
                        }
                    }
                }

                detail.SetCommonFields();
                // The line is attached through the work order's collection rather than added to
                // the context directly, so it is saved along with wo's relationship.
                wo.WorkOrderDetails.Add(detail);
            }
            
            // The first save persists the new lines before committed quantities are recomputed
            // from them.
            context.SaveChanges();

            // Update the quantity committed for each relevant product in the work order details.
            foreach (var dr in wo.WorkOrderDetails)
            {
                // This recounts every line on the order, including lines from earlier calls, so
                // products already on the order are recounted too.
                UpdateQuantityCommitted(context, dr);
            }

            // Persists the committed-quantity changes made through this context by the loop above.
            context.SaveChanges();

            // An empty string means success, in contrast with the kit validation message returned
            // above.
            return String.Empty;
        }

        /// <summary>
        ///     Updates the quantity committed.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="detail">The detail.</param>
        public void UpdateQuantityCommitted(TALLARIOEntities context, WorkOrderDetail detail)
        {
            // A kit's committed quantity is tracked on its component products, not on the kit
            // product. Any other product updates its own committed quantity in the given context.
            if (detail.Product.IsProductKit)
            {
                // Components are found by ProductKitID equal to the line's ProductID. Active and
                // inactive kit items are all visited, unlike the expansion that builds kit rows.
                foreach (var kitItems in context.ProductKitItems.Where(x => x.ProductKitID == detail.ProductID))
                {
                    kitItems.Product.UpdateQuantityCommitted(context);
                }
            }
            else
            {
                detail.Product.UpdateQuantityCommitted(context);
            }
        }

        /// <summary>
        ///     Gets the gunsmith work order details.
        /// </summary>
        /// <param name="workOrderId">The work order id.</param>
        /// <returns></returns>
        public ObservableCollection<GunsmithWorkOrderDetailsModel> GetGunsmithWorkOrderDetails(long workOrderId)
        {
            // A short-lived context is enough because the query is materialised with ToList before
            // the context is disposed.
            using (var db = new TALLARIOEntities())
            {
                // Returns only active lines of the current company and store on this order, and
                // only when the order has a GunsmithFirearmID. Otherwise the collection is empty.
                // Sale price maps to Cost, retail price to RegularPrice, and IsCompleted is
                // derived from CompletionDate. The Any() guard gives 0 tax for a line without tax
                // rows, because a LINQ to Entities Sum over nothing yields null.
                var result =
                    db.WorkOrderDetails.Where(
                        wod =>
                        wod.CompanyID == _companyStoreSettings.CompanyId && wod.StoreID == _companyStoreSettings.StoreId &&
                        wod.WorkOrder.GunsmithFirearmID != null && wod.WorkOrderID == workOrderId && wod.Active).Select(
                            wod => new GunsmithWorkOrderDetailsModel
                                       {
                                           CompanyId = wod.CompanyID,
                                           StoreId = wod.StoreID,
                                           WorkOrderId = wod.WorkOrderID,
                                           WorkOrderDetailId = wod.WorkOrderDetailID,
                                           ProductId = wod.ProductID,
                                           CompletedDate = wod.CompletionDate,
                                           IsCompleted = wod.CompletionDate.HasValue,
                                           ItemDescription = wod.Description,
                                           ManufacturerReference = wod.Product.ManufacturerReference,
                                           ItemNumber = wod.Product.ItemNmbr,
                                           ProductUpc = wod.Product.ProductUPC,
                                           Quantity = wod.Quantity,
                                           RetailPrice = wod.RegularPrice,
                                           SalePrice = wod.Cost,
                                           TaxAmount =
                                               wod.WorkOrderDetailTaxes.Any()
                                                   ? wod.WorkOrderDetailTaxes.Sum(x => x.TaxAmount)
                                                   : 0,
                                           EmployeeId = (long?)wod.EmployeeID,
                                           EmployeeName =
                                               wod.Employee.FirstName.Trim() + " " + wod.Employee.LastName.Trim(),
                                           IsLabor = wod.Product.ReservedProductID == (int)AxisConstantLibrary.Enums.ReservedProductID.Labor,
                                           IsSerializedNonFirearm = false
                                       });

                // ToList runs the query inside the using block. The ObservableCollection then
                // holds detached model objects, not entities.
                return new ObservableCollection<GunsmithWorkOrderDetailsModel>(
                    result.ToList());
            }
        }

        /// <summary>
        ///     Saves the work order.
        /// </summary>
        /// <param name="model">The model.</param>
        public void SaveWorkOrder(GunsmithWorkOrdersModel model)
        {
            // Models with no pending changes are skipped without opening a context.
            if (!model.IsDirty)
            {
                return;
            }

            using (var context = new TALLARIOEntities())
            {
                // Looked up by id alone, without company or store. An unknown id returns silently
                // without saving.
                var workOrder = context.WorkOrders.FirstOrDefault(x => x.WorkOrderID == model.WorkOrderId);
                if (workOrder == null) return;

                // A null EmployeeId keeps the current employee. Every field below is copied as
                // given, so a null date in the model clears it in the database.
                if (model.EmployeeId != null) workOrder.EmployeeID = (int)(model.EmployeeId.Value);
                workOrder.WorkOrderDueDate = model.DateDue;
                workOrder.ShipDate = model.ShipDate;
                workOrder.ShipVia = model.ShipVia;
                workOrder.TrackingNumber = model.TrackingNumber;
                workOrder.ShippingCost = model.ShippingCost;
                workOrder.WorkDescription = model.Description;
                workOrder.WorkOrderCompleted = model.IsCompleted;
                workOrder.CompletedDate = model.CompletedDate;
                workOrder.WorkOrderDelivered = model.IsDelivered;
                workOrder.WorkOrderDeliveredDate = model.DeliveredDate;
                workOrder.EmailSentID = model.EmailSentId;
                
                workOrder.UpdateCommonFields();

                if (model.CompletedDate != null)
                {
                    AdjustSerialTrackDateOut(workOrder, model.CompletedDate);
                }

                // The header is saved before the recount below, because UpdateQtyCommitted reads
                // through its own context and only sees saved data.
                context.SaveChanges();

                // Update committed quantity and last sold date in case the work order is already completed and delivered. 
                if (workOrder.WorkOrderCompleted && workOrder.WorkOrderDelivered && workOrder.Active)
                {
                    // Only an active order that is both completed and delivered recounts committed
                    // quantity and updates the last-sold date for each line's product.
                    foreach (var detail in workOrder.WorkOrderDetails)
                    {
                        // UpdateQtyCommitted saves in its own context. UpdateLastSoldDate works in
                        // this one, which is why another SaveChanges follows the loop.
                        UpdateQtyCommitted(detail.Product);
                        detail.Product.UpdateLastSoldDate(context);
                    }
                    context.SaveChanges();
                }
            }
        }

        /// <summary>
        ///     Marks the delivered.
        /// </summary>
        /// <param name="workOrderId">The work order id.</param>
        /// <param name="outCustomerId">The out customer id.</param>
        public void MarkDelivered(long workOrderId, int outCustomerId = 0)
        {
            using (var cx = new TALLARIOEntities())
            {
                // First throws when no active order with this id exists in the current company and
                // store, so callers must pass a valid id.
                var workOrder = cx.WorkOrders.First(wo => wo.WorkOrderID == workOrderId
                    && wo.CompanyID == _companyStoreSettings.CompanyId
                    && wo.StoreID == _companyStoreSettings.StoreId
                    && wo.Active);

                // The delivery time uses local DateTime.Now, whereas lock times use the database
                // server clock.
                workOrder.WorkOrderDelivered = true;
                workOrder.WorkOrderDeliveredDate = DateTime.Now;
                workOrder.UpdateCommonFields();

                GunsmithFirearmInventory gunsmithFirearmInventory;

                // If Work order is closed with a deposit, do not adjust quantity on hand.
                if (!workOrder.WorkOrderPayments.Any(wop => wop.Active))
                {
                    // deduct the quantities tied to the work order from the quantity on hand
                    foreach (var workOrderDetail in workOrder.WorkOrderDetails)
                    {
                        // Kits take the line quantity off each component row's product, case
                        // products take it off their unit product, and non-stock items are left
                        // alone.
                        this.AdjustQtyValueOnHand(cx, workOrderDetail);
                    }
                }

                // The newer record in GunsmithFirearmInventory1, which WorkOrderExternalRepairIn
                // sets when a firearm comes back from a vendor, is preferred over the original.
                // Without either record, only the delivery flags and stock changes are saved.
                if ((gunsmithFirearmInventory = workOrder.GunsmithFirearmInventory1 ?? workOrder.GunsmithFirearmInventory) != null)
                {
                    // outCustomerId of 0, the default, sends the firearm out to the order's own
                    // customer. Any other id must exist, or First throws.
                    var customer = outCustomerId != 0 ? cx.Customers.First(c => c.CustomerID == outCustomerId) : cx.Customers.First(c => c.CustomerID == workOrder.CustomerID);

                    // The customer needs a preferred address and phone, because their fields are
                    // copied into the disposition record below.
                    var address = customer.PreferredAddress;
                    var phone = customer.PreferredPhone;

                    // Update GunsmithFirearmInventory and its related FirearmTransaction
                    gunsmithFirearmInventory.CustomerOutID = customer.CustomerID;

                    // WorkOrderDeliveredDate was set a few lines up, so .Value always has a value
                    // here and the transaction carries the exact delivery time.
                    var firearmTransaction1 = new FirearmTransaction
                    {
                        TransactionType = "SMITHOUT",
                        Customer = customer,
                        TransactionDate = workOrder.WorkOrderDeliveredDate.Value,
                        EmployeeID = _employeeSettings.EmployeeId,
                        Active = true
                    };

                    firearmTransaction1.SetCommonFields();

                    // The disposition record copies the customer's name, address, FFL, birth date
                    // and three ID documents as they are at delivery.
                    var dispAddress = new DispositionAddress
                    {
                        ADDRESS = address.Address1,
                        CITY = address.AddressCity,
                        STATE = address.AddressState,
                        ZIP = address.AddressZip,
                        Country = address.AddressCountry,
                        PHONE = phone.PhoneNumber,
                        FFL = customer.FFL,
                        PrimaryIDNumber = customer.PrimaryIDNumber,
                        PrimaryIDSource = customer.PrimaryIDSource,
                        PrimaryIDExpiration = customer.PrimaryIDExpiration,
                        SecondaryIDNumber = customer.SecondaryIDNumber,
                        SecondaryIDSource = customer.SecondaryIDSource,
                        SecondaryIDExpiration = customer.SecondaryIDExpiration,
                        TertiaryIDNumber = customer.TertiaryIDNumber,
                        TertiaryIDSource = customer.TertiaryIDSource,
                        TertiaryIDExpiration = customer.TertiaryIDExpiration,
                        Prefix = customer.Prefix,
                        FirstName = customer.FirstName,
                        MiddleName = customer.MiddleName,
                        LastName = customer.LastName,
                        Suffix = customer.Suffix,
                        DateOfBirth = customer.DateOfBirth,
                        Active = true
                    };

                    dispAddress.SetCommonFields();

                    // The new transaction and disposition address reach the database through these
                    // navigation properties. No explicit Add is called for them.
                    gunsmithFirearmInventory.FirearmTransaction1 = firearmTransaction1;
                    gunsmithFirearmInventory.DispositionAddress = dispAddress;
                    // DateOut keeps only the date part, while the transaction and the delivered
                    // date keep the time of day.
                    gunsmithFirearmInventory.DateOut = DateTime.Now.Date;
                    gunsmithFirearmInventory.Status = "O";
                    gunsmithFirearmInventory.UpdateCommonFields();
                }

                // One save commits the delivery flags, the stock reductions and the firearm
                // disposition together.
                cx.SaveChanges();
            }
        }

        /// <summary>
        ///     Adds the or update work order detail.
        /// </summary>
        /// <param name="workOrderId">The work order id.</param>
        /// <param name="productId">The product id.</param>
        public void AddOrUpdateWorkOrderDetail(long workOrderId, long productId)
        {
            using (var context = new TALLARIOEntities())
            {
                // Finds any line for this product on the order in the current store, active or
                // not, so a removed line is reused instead of duplicated.
                var workOrderDetail = context.WorkOrderDetails.Include(wod => wod.WorkOrder.Customer)
                        .FirstOrDefault(wod => wod.WorkOrderID == workOrderId && wod.ProductID == productId &&wod.CompanyID == _companyStoreSettings.CompanyId && wod.StoreID == _companyStoreSettings.StoreId);

                // Looked up by id alone and may be null. The discount call below passes
                // wo?.Customer, so a missing order means no customer-based discount.
                var workOrder = context.WorkOrders.FirstOrDefault(x => x.WorkOrderID == workOrderId);

                // An unknown product makes the whole call a no-op, even when a matching line
                // exists.
                var product = context.Products.FirstOrDefault(x => x.ProductID == productId);

                if (product == null)
                    return;

                if (workOrderDetail != null)
                {
                    // A removed line is revived at quantity 0, so the increment below gives 1
                    // rather than adding to its old quantity.
                    if (!workOrderDetail.Active)
                    {
                        workOrderDetail.Quantity = 0;
                        workOrderDetail.Active = true;
                    }

                    // Firearms and serialized non-firearms never change quantity here. A revived
                    // or new line for them stays at 0.
                    if (!product.IsFirearm && !product.IsSerialNonFireArm)
                    {
                        // Only the quantity changes, not the price. Taxes are rebuilt for the new
                        // quantity, e.g. going from 2 to 3 at a 0.08 rate on a Cost of 10.00 moves
                        // the tax from 1.60 to 2.40.
                        workOrderDetail.Quantity++;

                        UpdateWorkOrderDetailTaxes(workOrderDetail);
                    }
                }
                else
                {
                    if (!product.Active)
                    {
                        //Product Exists but active flag reset. Set it to active again.
                        product.Active = true;
                        product.UpdateCommonFields();
                    }

                    // A new line starts at list price for both Cost and RegularPrice, with cost of
                    // goods for one unit. Quantity is 1, or 0 for serialized items.
                    workOrderDetail = new WorkOrderDetail
                    {
                        Active = true,
                        WorkOrderID = workOrderId,
                        ProductID = productId,
                        Description = product.ShortDescription,
                        Cost = product.Price,
                        RegularPrice = product.Price,
                        COGSAmount = _productBusinessService.CalculateCostOfGoodsSold(product, 1),
                        Quantity = product.IsFirearm || product.IsSerialNonFireArm ? 0 : 1,
                        // Current order sales rep
                        EmployeeID = _employeeSettings.EmployeeId
                    };
                    workOrderDetail.SetCommonFields();

                    // set proper values for discounted values
                    var discountInfo = CalculateDiscountForWorkOrderDetail(workOrderDetail, product, workOrder, workOrder?.Customer, 1,
                        workOrderDetail.Cost);

                    // Cost was just set as the price charged, so
                    // CalculateDiscountForWorkOrderDetail takes its automatic-discount path rather
                    // than the manual override.
                    if (discountInfo != null)
                    {
                        // Cost becomes the discounted price and DiscountReason records which kind
                        // of discount applied.
                        workOrderDetail.Cost = discountInfo.NewPrice;
                        workOrderDetail.DiscountReason = discountInfo.DiscountReason;

                        // A membership saving is stored as a DiscountDetail, e.g. RegularPrice
                        // 30.00 and NewPrice 27.00 give an Amount of 3.00.
                        if (discountInfo.DiscountReason == AxisConstantLibrary.DiscountConstants.TypeReplacementMembership &&
                            (discountInfo.MembershipIncentiveID != null || discountInfo.MembershipID != null))
                        {
                            var discountDetail = new DiscountDetail
                            {
                                Amount = workOrderDetail.RegularPrice - discountInfo.NewPrice,
                                MembershipID = discountInfo.MembershipID,
                                MembershipIncentiveID = discountInfo.MembershipIncentiveID
                            };
                            HelperFunctions.SetCommonFields(discountDetail);

                            workOrderDetail.DiscountDetail = discountDetail;
                        }
                    }

                    if (product.IsProductKit)
                    {
                        // Validate that kit details exist
                        var validationResult = _productBusinessService.IsValidKit(product, true);
                        if (!string.IsNullOrEmpty(validationResult))
                        {
                            // An invalid kit throws here with the validation message, whereas
                            // AddWorkOrderProductsWithPricing returns it. Nothing has been saved
                            // at this point.
                            throw new Exception(validationResult);
                        }

                        // Active kit items expand into one row per unit, each with the cost of
                        // goods for a single unit of its component.
                        foreach (
                            var productKitItem in product.ProductKitItems.Where(pki => pki.Active))
                        {
                            for (var i = 0; i < productKitItem.Quantity; i++)
                            {
                                ProductKitDetail pkDetails = new ProductKitDetail
                                {
                                    Product = productKitItem.Product,
                                    RegularPrice = productKitItem.AdjustedRetailPrice,
                                    PriceCharged = productKitItem.AdjustedRetailPrice,
                                    COGSAmount =
                                        _productBusinessService.CalculateCostOfGoodsSold(productKitItem.Product, 1)
                                };

                                pkDetails.SetCommonFields();
                                workOrderDetail.ProductKitDetails.Add(pkDetails);
                            }

                        }

                        // The kit's cost of goods becomes the sum of its unit rows, replacing the
                        // single-unit figure set above. Rows at 4.00, 4.00 and 6.00 give 14.00.
                        workOrderDetail.COGSAmount = workOrderDetail.ProductKitDetails.Sum(pkd => pkd.COGSAmount);

                        // calculate the discount for kit detail items
                        // if discount applies to entire kit, the difference between the original retail
                        // amount and the discounted retail amount will be distributed
                        // if discount applies to each member in the kit, the discount amounts will be added together
                        // and applied to the subtotal
                        HelperFunctions.CalculateKitDetailPrices(workOrderDetail.ProductKitDetails,
                            workOrderDetail.RegularPrice, workOrderDetail.Cost, workOrderDetail.DiscountReason,
                            discountInfo?.MembershipIncentiveID, discountInfo?.MembershipID);
                    }

                    // Taxes are built after discount and kit pricing so they use the final Cost
                    // and PriceCharged. The product is passed explicitly because the new line only
                    // has ProductID set, not its Product navigation.
                    UpdateWorkOrderDetailTaxes(workOrderDetail, product);
                    
                    context.WorkOrderDetails.Add(workOrderDetail);
                }

                // The save comes before the recount, because UpdateQtyCommitted reads through a
                // separate context.
                context.SaveChanges();

                // Committed quantity is refreshed only for products whose line quantity this
                // method can change.
                if (!product.IsFirearm && !product.IsSerialNonFireArm)
                {
                    UpdateQtyCommitted(product);
                }
            }
        }

        /// <summary>
        ///     Updates the work order details.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        public bool UpdateWorkOrderDetails(GunsmithWorkOrderDetailsModel model)
        {
            // Returns false without touching the database when the model has no changes.
            if (!model.IsDirty)
            {
                return false;
            }

            var retVal = false;
            using (var context = new TALLARIOEntities())
            {
                // Looked up by detail id alone. An unknown id returns false.
                var workOrderDetail =
                    context.WorkOrderDetails.FirstOrDefault(x => x.WorkOrderDetailID == model.WorkOrderDetailId);

                if (workOrderDetail == null)
                    return false;

                // Captured before Quantity is overwritten below, so both the tax rebuild and the
                // committed-quantity refresh know whether it changed.
                var qtyDifferent = workOrderDetail.Quantity != model.Quantity;
                var priceDifferent = false;

                // Repricing runs only when the sale price was edited. Because SalePrice then
                // differs from Cost, CalculateDiscountForWorkOrderDetail takes its override path
                // and returns SalePrice with the override reason.
                if (workOrderDetail.Cost != model.SalePrice)
                {
                    var discountInfo = CalculateDiscountForWorkOrderDetail(workOrderDetail, workOrderDetail.Product,
                                workOrderDetail.WorkOrder, workOrderDetail.WorkOrder.Customer, model.Quantity, model.SalePrice);

                    // The override hands back SalePrice, which differs from Cost, so this flags
                    // the price as changed whenever the block runs.
                    if (workOrderDetail.Cost != discountInfo.NewPrice)
                    {
                        priceDifferent = true;
                    }

                    // For example, a Cost of 45.00 edited to 40.00 stores 40.00 with the override
                    // reason.
                    workOrderDetail.Cost = discountInfo.NewPrice;
                    workOrderDetail.DiscountReason = discountInfo.DiscountReason;

                    if (discountInfo.DiscountReason == AxisConstantLibrary.DiscountConstants.TypeReplacementMembership &&
                        (discountInfo.MembershipIncentiveID != null || discountInfo.MembershipID != null))
                    {
                        var discountDetail = new DiscountDetail
                            {
                                Amount = workOrderDetail.RegularPrice - discountInfo.NewPrice,
                                MembershipID = discountInfo.MembershipID,
                                MembershipIncentiveID = discountInfo.MembershipIncentiveID
                            };
                        HelperFunctions.SetCommonFields(discountDetail);

                        workOrderDetail.DiscountDetail = discountDetail;
                    }

                    // For a kit, the new Cost is spread back over the unit rows so that the row
                    // prices and their taxes match the line.
                    if (workOrderDetail.Product.IsProductKit)
                    {
                        // calculate the discount for kit detail items
                        // if discount applies to entire kit, the difference between the original retail
                        // amount and the discounted retail amount will be distributed
                        // if discount applies to each member in the kit, the discount amounts will be added together
                        // and applied to the subtotal
                        HelperFunctions.CalculateKitDetailPrices(workOrderDetail.ProductKitDetails,
                        workOrderDetail.RegularPrice, workOrderDetail.Cost, workOrderDetail.DiscountReason,
                        discountInfo.MembershipIncentiveID, discountInfo.MembershipID);
                    }
                }

                // The description is always taken from the model, whether or not anything else
                // changed.
                workOrderDetail.Description = model.ItemDescription;

                // do things if the completed flag has been affected
                if (workOrderDetail.IsCompleted != model.IsCompleted)
                {
                    // opposite state, set dates properly
                    if (!workOrderDetail.IsCompleted && model.IsCompleted)
                    {
                        // Completing a line stamps the local current time.
                        workOrderDetail.CompletionDate = DateTime.Now;
                        workOrderDetail.UpdateCommonFields();
                    }
                    else if (workOrderDetail.IsCompleted && !model.IsCompleted)
                    {
                        // Reopening a line clears its completion date and also sets the order
                        // header back to not completed, so the header cannot read complete while a
                        // line is open.
                        workOrderDetail.CompletionDate = null;
                        workOrderDetail.UpdateCommonFields();

                        workOrderDetail.WorkOrder.WorkOrderCompleted = false;
                        workOrderDetail.WorkOrder.UpdateCommonFields();
                    }
                }

                // Reads the loaded Employee navigation. A null model EmployeeId compares as 0 and
                // then leaves the employee unchanged.
                if (workOrderDetail.Employee.EmployeeID != model.EmployeeId.GetValueOrDefault())
                {
                    if (model.EmployeeId != null)
                    {
                        workOrderDetail.EmployeeID = (int)model.EmployeeId.Value;
                    }
                }

                // Quantity is written before the tax rebuild so the new taxes use it.
                workOrderDetail.Quantity = model.Quantity;

                // Taxes are rebuilt from the updated Cost and Quantity only when one of them
                // changed, e.g. quantity 1 to 2 at a 0.08 rate on 40.00 gives 6.40.
                if (priceDifferent || qtyDifferent)
                {
                    UpdateWorkOrderDetailTaxes(workOrderDetail);
                }


                workOrderDetail.UpdateCommonFields();
                // The save comes before UpdateQtyCommitted, which reads saved data through its own
                // context.
                context.SaveChanges();

                if (qtyDifferent)
                {
                    UpdateQtyCommitted(workOrderDetail.Product);
                }

                context.SaveChanges();

                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        ///     Works the order external repair out.
        /// </summary>
        /// <param name="workOrderId">The work order id.</param>
        /// <param name="vendorId">The vendor id.</param>
        /// <returns></returns>
        public bool WorkOrderExternalRepairOut(long workOrderId, int vendorId)
        {
            using (var db = new TALLARIOEntities())
            {
                // The vendor must be active in the current store. SingleOrDefault throws if more
                // than one vendor matches.
                var vendor = db.Vendors.SingleOrDefault(v => v.VendorID == vendorId
                    && v.CompanyID == _companyStoreSettings.CompanyId
                    && v.StoreID == _companyStoreSettings.StoreId
                    && v.Active);

                // First throws if the order is missing. This happens before the vendor check, so a
                // bad order id throws even when the vendor is also invalid.
                var workOrder = db.WorkOrders.First(wo => wo.WorkOrderID == workOrderId
                    && wo.CompanyID == _companyStoreSettings.CompanyId
                    && wo.StoreID == _companyStoreSettings.StoreId
                    && wo.Active);

                if (vendor == null)
                {
                    return false;
                }

                GunsmithFirearmInventory gunsmithFirearmInventory;
                // Uses the newest firearm record if there is one, else the original intake record.
                // Without either, false is returned and nothing is saved.
                if ((gunsmithFirearmInventory = workOrder.GunsmithFirearmInventory1 ?? workOrder.GunsmithFirearmInventory) == null) return false;

                // Set the out vendor id, and out date for the gunsmith firearm inventory record
                gunsmithFirearmInventory.VendorOutID = vendor.VendorID;
                // DateOut first holds the full current time so the description can print the date.
                // It is reset to the date alone before saving.
                gunsmithFirearmInventory.DateOut = DateTime.Now;

                // An activity line on the labor product logs the shipment and the bound book log
                // number. No price fields are set on it.
                var newWorkOrderDetail = new WorkOrderDetail
                {
                    Description =
                        "Firearm shipped to " + vendor.VendorName + " for repair on " +
                        gunsmithFirearmInventory.DateOut.Value.ToShortDateString() +
                        ".\nGunsmith Bound Book Log # " + gunsmithFirearmInventory.LogNumber,
                    EmployeeID = _employeeSettings.EmployeeId,
                    Quantity = 1
                };

                // The labor product is required to own the activity line.
                var product = GetWorkOrderLaborProduct(db);

                if (product != null)
                {
                    newWorkOrderDetail.ProductID = product.ProductID;
                }
                else
                {
                    // Without a labor product, a message box is shown and false is returned before
                    // any SaveChanges, so the changes made so far in this context are not saved.
                    MessageBox.Show("Unable to add detail");
                    return false;
                }

                // Save Work Order 
                workOrder.UpdateCommonFields();

                // The line is tied to the order by id and added to the context directly, unlike
                // the lines in AddWorkOrderProductsWithPricing.
                newWorkOrderDetail.WorkOrderID = workOrder.WorkOrderID;
                newWorkOrderDetail.Active = true;
                newWorkOrderDetail.SetCommonFields();

                db.WorkOrderDetails.Add(newWorkOrderDetail);

                //Start to Calculate and Update all the details for the Gunsmith Fierarm Inventory

                // Save some typing...
                var address = vendor.PreferredAddress;
                var phone = vendor.PreferredPhone;

                // Update GunsmithFirearmInventory and its related FirearmTransaction

                gunsmithFirearmInventory.VendorOutID = vendor.VendorID;

                // The SMITHOUT transaction names the vendor and carries the full DateOut time set
                // above.
                var firearmTransaction1 = new FirearmTransaction
                {
                    TransactionType = "SMITHOUT",
                    Vendor = vendor,
                    TransactionDate = gunsmithFirearmInventory.DateOut.Value,
                    EmployeeID = _employeeSettings.EmployeeId,
                    Active = true
                };

                firearmTransaction1.SetCommonFields();

                // The transaction is both added to the context and linked from the firearm record.
                db.FirearmTransactions.Add(firearmTransaction1);
                gunsmithFirearmInventory.FirearmTransaction1 = firearmTransaction1;

                // The vendor's disposition record has address, phone, FFL and vendor name, but no
                // personal ID fields, unlike a delivery to a customer.
                var dispAddress1 = new DispositionAddress
                {
                    ADDRESS = address.Address1,
                    CITY = address.AddressCity,
                    STATE = address.AddressState,
                    ZIP = address.AddressZip,
                    Country = address.AddressCountry,
                    PHONE = phone.PhoneNumber,
                    FFL = vendor.FFL,
                    VendorName = vendor.VendorName,
                    Active = true
                };

                dispAddress1.SetCommonFields();

                gunsmithFirearmInventory.DispositionAddress = dispAddress1;

                // DateOut is truncated to the date and the status is set to O, matching what
                // MarkDelivered writes for a customer.
                gunsmithFirearmInventory.DateOut = DateTime.Now.Date;
                gunsmithFirearmInventory.Status = "O";
                gunsmithFirearmInventory.UpdateCommonFields();

                // One save commits the firearm record changes, the transaction, the disposition
                // address and the activity line.
                db.SaveChanges();
            }
            return true;
        }

        /// <summary>
        ///     Works the order external repair in.
        /// </summary>
        /// <param name="workOrderId">The work order id.</param>
        /// <returns></returns>
        public bool WorkOrderExternalRepairIn(long workOrderId)
        {
            using (var db = new TALLARIOEntities())
            {
                // First throws if no active order with this id exists in the current store.
                var wo = db.WorkOrders.Include("GunsmithFirearmInventory.Vendor").First(wo1 => wo1.WorkOrderID == workOrderId
                    && wo1.CompanyID == _companyStoreSettings.CompanyId
                    && wo1.StoreID == _companyStoreSettings.StoreId
                    && wo1.Active);

                var dateIn = DateTime.Now;
                // There is no null check here. Unlike WorkOrderExternalRepairInNew, this method
                // needs the order to have a firearm record whose vendor has a preferred address
                // and phone.
                var gunsmithFirearmInventory = wo.GunsmithFirearmInventory1 ?? wo.GunsmithFirearmInventory;
                // Vendor1 supplies the name, address and FFL used in the acquisition record and in
                // the line description.
                var vendor = gunsmithFirearmInventory.Vendor1;

                // The SMITHIN transaction is tied to the vendor by VendorOutID and dated with the
                // same time as the new record's DateIn.
                var firearmTransaction = new FirearmTransaction
                    {
                        TransactionType = "SMITHIN",
                        VendorID = gunsmithFirearmInventory.VendorOutID,
                        TransactionDate = dateIn,
                        EmployeeID = _employeeSettings.EmployeeId,
                        Active = true
                    };

                firearmTransaction.SetCommonFields();

                // Save some typing...
                var address = vendor.PreferredAddress;
                var phone = vendor.PreferredPhone;


                // Copies the vendor's address, phone, FFL and name as they are at receipt.
                var acqAddress = new AcquisitionAddress
                    {
                        ADDRESS = address.Address1,
                        CITY = address.AddressCity,
                        STATE = address.AddressState,
                        ZIP = address.AddressZip,
                        Country = address.AddressCountry,
                        PHONE = phone.PhoneNumber,
                        FFL = vendor.FFL,
                        VendorName = vendor.VendorName,
                        Active = true
                    };

                acqAddress.SetCommonFields();

                // Create a new GunsmithFirearmInventory record
                var currentFFLID = db.FFLs.GetCurrentFFLID(_companyStoreSettings.CompanyId, _companyStoreSettings.StoreId);

                // The new record copies the firearm's make, model, serial, caliber, action and
                // importer from the outgoing record and takes the next gunsmith log number. The
                // outgoing record itself is not modified.
                var gunsmithFirearmInventory1 = new GunsmithFirearmInventory
                {
                    Manufacturer = gunsmithFirearmInventory.Manufacturer,
                    Model = gunsmithFirearmInventory.Model,
                    SerialNumber = gunsmithFirearmInventory.SerialNumber,
                    GaugeCaliber = gunsmithFirearmInventory.GaugeCaliber,
                    TypeOfAction = gunsmithFirearmInventory.TypeOfAction,
                    DateIn = dateIn,
                    Importer = gunsmithFirearmInventory.Importer,
                    VendorID = gunsmithFirearmInventory.VendorOutID,
                    FirearmTransaction = firearmTransaction,
                    FFLID = currentFFLID,
                    AcquisitionAddress = acqAddress,
                    LogNumber = FirearmHelpers.GetNextGunsmithLogNumber(_companyStoreSettings.StoreId, db),
                    Active = true
                };

                // The bound book number is the same value as the new log number.
                gunsmithFirearmInventory1.BoundBookNumber = gunsmithFirearmInventory1.LogNumber;
                gunsmithFirearmInventory1.IsLatestRevision = true;

                // Pointing GunsmithFirearmInventory1 at the new record makes later delivery and
                // repair-out calls act on it.
                wo.GunsmithFirearmInventory1 = gunsmithFirearmInventory1;

                gunsmithFirearmInventory1.SetCommonFields();
                db.GunsmithFirearmInventories.Add(gunsmithFirearmInventory1);

                // This save persists the new record before the activity line is built. It stays
                // committed even if the labor-product check below returns false.
                db.SaveChanges();

                // Start adding a work order detail for firearms
                var woDescr = string.Format(
                    "Firearm received back from {0} on {1}.\nGunsmith Bound Book Log # {2}",
                    vendor.VendorName,
                    gunsmithFirearmInventory1.DateIn.ToShortDateString(),
                    gunsmithFirearmInventory1.LogNumber);

                // The received-back line has no CompletionDate, unlike the one created by
                // WorkOrderExternalRepairInNew.
                var workOrderDetail = new WorkOrderDetail
                {
                    Description = woDescr,
                    EmployeeID = _employeeSettings.EmployeeId,
                    Quantity = 1,
                };

                // The labor product is required, as in the repair-out path. The message box and
                // false return come after the firearm record is already saved.
                var appProduct = GetWorkOrderLaborProduct(db);

                if (appProduct != null)
                {
                    workOrderDetail.ProductID = appProduct.ProductID;
                }
                else
                {
                    MessageBox.Show("Unable to add detail");
                    return false;
                }

                // Save Work Order 
                wo.UpdateCommonFields();

                workOrderDetail.WorkOrderID = wo.WorkOrderID;
                workOrderDetail.Active = true;
                workOrderDetail.SetCommonFields();

                db.WorkOrderDetails.Add(workOrderDetail);

                // The second save commits the activity line and the order's updated common fields.
                db.SaveChanges();
            }
            return true;
        }

        /// <summary>
        ///     Works the order external repair in new.
        /// </summary>
        /// <param name="workOrderId">The work order id.</param>
        /// <param name="manufacturer">The manufacturer.</param>
        /// <param name="model">The model.</param>
        /// <param name="serialNumber">The serial number.</param>
        /// <param name="gaugeCaliber">The gauge caliber.</param>
        /// <param name="typeOfAction">Type of the action.</param>
        /// <param name="importer">The importer.</param>
        /// <returns></returns>
        public bool WorkOrderExternalRepairInNew(long workOrderId, string manufacturer, string model, string serialNumber,
            string gaugeCaliber, string typeOfAction, string importer)
        {

            using (var db = new TALLARIOEntities())
            {
                // First throws if no active order with this id exists in the current store.
                var wo = db.WorkOrders.Include("GunsmithFirearmInventory.Vendor").First(wo1 => wo1.WorkOrderID == workOrderId
                    && wo1.CompanyID == _companyStoreSettings.CompanyId
                    && wo1.StoreID == _companyStoreSettings.StoreId
                    && wo1.Active);

                var dateIn = DateTime.Now;
                
                // A missing firearm record is tolerated here: nothing is created, and the method
                // still saves and returns true.
                var gunsmithFirearmInventory = wo.GunsmithFirearmInventory1 ?? wo.GunsmithFirearmInventory;
                if (gunsmithFirearmInventory != null)
                {
                    // The vendor comes from the outgoing record and supplies the transaction, the
                    // acquisition address and the description.
                    var vendor = gunsmithFirearmInventory.Vendor1;

                    var firearmTransaction = new FirearmTransaction
                    {
                        TransactionType = "SMITHIN",
                        Vendor = vendor,
                        TransactionDate = dateIn,
                        EmployeeID = _employeeSettings.EmployeeId,
                        Active = true
                    };

                    firearmTransaction.SetCommonFields();

                    // Save some typing...
                    var address = vendor.PreferredAddress;
                    var phone = vendor.PreferredPhone;


                    var acqAddress = new AcquisitionAddress
                                         {
                                             ADDRESS = address.Address1,
                                             CITY = address.AddressCity,
                                             STATE = address.AddressState,
                                             ZIP = address.AddressZip,
                                             Country = address.AddressCountry,
                                             PHONE = phone.PhoneNumber,
                                             FFL = vendor.FFL,
                                             VendorName = vendor.VendorName,
                                             Active = true
                                         };

                    acqAddress.SetCommonFields();

                    // Create a new GunsmithFirearmInventory record
                    var currentFFLID = db.FFLs.GetCurrentFFLID(_companyStoreSettings.CompanyId, _companyStoreSettings.StoreId);

                    // Identity fields come from the caller, not from the outgoing record. VendorID
                    // is still the outgoing record's VendorOutID.
                    var firearmInventory = new GunsmithFirearmInventory
                    {
                        Manufacturer = manufacturer,
                        Model = model,
                        SerialNumber = serialNumber,
                        GaugeCaliber = gaugeCaliber,
                        TypeOfAction = typeOfAction,
                        DateIn = dateIn,
                        Importer = importer,
                        VendorID = gunsmithFirearmInventory.VendorOutID,
                        FirearmTransaction = firearmTransaction,
                        FFLID = currentFFLID,
                        AcquisitionAddress = acqAddress,
                        LogNumber = FirearmHelpers.GetNextGunsmithLogNumber(_companyStoreSettings.StoreId, db),
                        Active = true
                    };

                    firearmInventory.BoundBookNumber = firearmInventory.LogNumber;
                    firearmInventory.IsLatestRevision = true;

                    wo.GunsmithFirearmInventory1 = firearmInventory;

                    firearmInventory.SetCommonFields();
                    db.GunsmithFirearmInventories.Add(firearmInventory);

                    // Saved before the line is built. It stays committed if the labor-product
                    // check fails.
                    db.SaveChanges();

                    // Start adding a work order detail for firearms
                    var woDescr = string.Format(
                        "Firearm received back from {0} on {1}.\nGunsmith Bound Book Log # {2}",
                        vendor.VendorName,
                        firearmInventory.DateIn.ToShortDateString(),
                        firearmInventory.LogNumber);

                    // This line is created already completed, with CompletionDate set to the
                    // receipt time.
                    var workOrderDetail = new WorkOrderDetail
                    {
                        Description = woDescr,
                        EmployeeID = _employeeSettings.EmployeeId,
                        CompletionDate = dateIn,
                        Quantity = 1,
                    };

                    var appProduct = GetWorkOrderLaborProduct(db);

                    if (appProduct != null)
                    {
                        workOrderDetail.ProductID = appProduct.ProductID;
                    }
                    else
                    {
                        MessageBox.Show("Unable to add detail");
                        return false;
                    }

                    // Save Work Order 
                    wo.UpdateCommonFields();

                    workOrderDetail.WorkOrderID = wo.WorkOrderID;
                    workOrderDetail.Active = true;
                    workOrderDetail.SetCommonFields();

                    db.WorkOrderDetails.Add(workOrderDetail);
                }

                // Runs whether or not a firearm record was found. With none found it only saves
                // anything already pending.
                db.SaveChanges();
            }

            return true;
        }

        /// <summary>
        ///     Calculates the discount for product.
        /// </summary>
        /// <param name="wod">The wod.</param>
        /// <param name="product">The product.</param>
        /// <param name="wo">The wo.</param>
        /// <param name="customer">The customer.</param>
        /// <param name="qty">The qty.</param>
        /// <param name="newPriceCharged">The new price charged.</param>
        /// <returns></returns>
        public DiscountInfo CalculateDiscountForWorkOrderDetail(WorkOrderDetail wod, Product product, WorkOrder wo, Customer customer, int qty, decimal newPriceCharged)
        {
            // Defaults to the line's current Cost with an empty reason. A price that differs from
            // Cost counts as a manual override, otherwise the automatic customer discount is
            // recalculated.
            var discountInfo = new DiscountInfo {NewPrice = wod.Cost, DiscountReason = ""};

            // one of the work order detail prices changed manually
            if (newPriceCharged != wod.Cost)
            {
                // For example, a Cost of 50.00 with newPriceCharged 42.00 returns NewPrice 42.00
                // and the override reason, leaving the line's DiscountDetail untouched.
                discountInfo.DiscountReason = AxisConstantLibrary.DiscountConstants.TypeReplacementOverride;
                discountInfo.NewPrice = newPriceCharged;
            }
            else
            {
                // The whole object is replaced by the pricing result for this product and
                // customer, so the default Cost no longer applies. The customer may be null.
                discountInfo =
                        Pricing.GetProductDiscountedPrice(product, customer);
                // The pricing DiscountType is mapped to the reason vocabulary that callers compare
                // against TypeReplacementMembership.
                discountInfo.DiscountReason = FieldCalculations.ReplaceDiscountType(discountInfo.DiscountType);

                // A membership discount writes a DiscountDetail straight onto wod as a side
                // effect, with the saving measured from RegularPrice.
                if (discountInfo.DiscountReason == AxisConstantLibrary.DiscountConstants.TypeReplacementMembership &&
                    (discountInfo.MembershipIncentiveID != null || discountInfo.MembershipID != null))
                {
                    var discountDetail = new DiscountDetail
                    {
                        Amount = wod.RegularPrice - discountInfo.NewPrice,
                        MembershipID = discountInfo.MembershipID,
                        MembershipIncentiveID = discountInfo.MembershipIncentiveID
                    };
                        HelperFunctions.SetCommonFields(discountDetail);

                    wod.DiscountDetail = discountDetail;
                }
                else if (String.IsNullOrEmpty(discountInfo.DiscountReason) && wod.DiscountDetailID != null && customer != null)
                {
                    wod.DiscountDetail.Active = false;
                    wod.DiscountDetailID = null;
                }
            }

            return discountInfo;
        }

        /// <summary>
        /// Updates the work order detail taxes.
        /// </summary>
        private void UpdateWorkOrderDetailTaxes(WorkOrderDetail workOrderDetail, Product product = null)
        {
            // Defaults to the line's Product navigation. New lines pass the product because that
            // navigation is not yet set.
            if (product == null)
            {
                product = workOrderDetail.Product;
            }

            // Delete existing and add new ones
            workOrderDetail.WorkOrderDetailTaxes.Clear();
            
            // A kit's taxes are rebuilt per unit row and then summed by rate onto the line, the
            // same way AddWorkOrderProductsWithPricing builds them.
            if (product.IsProductKit)
            {
                foreach (var pkd in workOrderDetail.ProductKitDetails)
                {
                    // The unit-row taxes are cleared as well, so repeated calls don't keep adding
                    // rows.
                    pkd.ProductKitDetailTaxes.Clear();

                    foreach (var productTaxRate in pkd.Product.ProductTaxRates)
                    {
                        // Percent rates are rate × PriceCharged × line Quantity, rounded per rate,
                        // and flat rates are rate × Quantity. A kit line of quantity 2 with a
                        // 10.00 row at 0.08 gives 1.60.
                        var pkdTaxAmount = new ProductKitDetailTax
                            {
                                TaxRateID = productTaxRate.TaxRateID,
                                TaxAmount = productTaxRate.TaxType.TaxRateType == (int)AxisConstantLibrary.Enums.TaxRateTypeEnum.Percent
                                                ? _productTaxBusinessService.RoundTaxAmount(productTaxRate.TaxRateValue *
                                                pkd.PriceCharged * workOrderDetail.Quantity,
                                                  productTaxRate.TaxRateID) : productTaxRate.TaxRateValue * workOrderDetail.Quantity
                            };

                        pkdTaxAmount.SetCommonFields();
                        pkd.ProductKitDetailTaxes.Add(pkdTaxAmount);
                    }
                }

                // Add aggregated Taxes to the Product kit detail.
                // Sum by TaxRateId. build a list of details.
                foreach (
                    var group in from kitDetail in workOrderDetail.ProductKitDetails
                                 from pkdt in kitDetail.ProductKitDetailTaxes
                                 group pkdt by pkdt.TaxRateID)
                {
                    // One line tax row per TaxRateID, holding the sum of the rounded unit-row
                    // amounts.
                    var wodTaxAmount = new WorkOrderDetailTax
                        {
                            TaxRateID = @group.Key, 
                            TaxAmount = @group.Sum(pkdt => pkdt.TaxAmount),
                        };

                    wodTaxAmount.SetCommonFields();

                    workOrderDetail.WorkOrderDetailTaxes.Add(wodTaxAmount);
                }
            }
            else
            {
                // For a plain product, a 0.07 rate on a Cost of 25.00 with quantity 2 gives 3.50
                // before RoundTaxAmount, and a flat 1.00 gives 2.00.
                foreach (var workOrderDetailTax in
                    product.ProductTaxRates.Select
                        (
                            productTaxRate =>
                                new WorkOrderDetailTax
                                    {
                                        TaxRateID = productTaxRate.TaxRateID,
                                        TaxAmount = productTaxRate.TaxType.TaxRateType == (int)AxisConstantLibrary.Enums.TaxRateTypeEnum.Percent
                                                        ? _productTaxBusinessService.RoundTaxAmount(productTaxRate.TaxRateValue *
                                                        workOrderDetail.Cost * workOrderDetail.Quantity,
                                                          productTaxRate.TaxRateID) : productTaxRate.TaxRateValue * workOrderDetail.Quantity
                                    }))
                {
                    workOrderDetailTax.SetCommonFields();
                    workOrderDetail.WorkOrderDetailTaxes.Add(workOrderDetailTax);
                }
            }
        }

        /// <summary>
        /// Adjust QtyValueOnHand
        /// </summary>
        private void AdjustQtyValueOnHand(TALLARIOEntities context, WorkOrderDetail workOrderDetail)
        {
            // A kit takes the full line quantity off the product of every unit row. A component
            // appearing in two rows on a line of quantity 2 drops by 4.
            var product = workOrderDetail.Product;
            var quantity = workOrderDetail.Quantity;
            if (product.IsProductKit)
            {
                foreach (var detail in workOrderDetail.ProductKitDetails)
                {
                    AdjustQtyValueOnHand(context, detail.Product, quantity);
                }
            }
            else
            {
                AdjustQtyValueOnHand(context, product, quantity);
            }
        }

        /// <summary>
        /// Adjust QtyValueOnHand
        /// </summary>
        private void AdjustQtyValueOnHand(TALLARIOEntities context, Product product, int quantity)
        {
            // A case product reduces stock of its unit product instead. For example, 2 cases of 12
            // take 24 units off, in the work order's own context. With no active case mapping,
            // nothing changes.
            if (product.IsCase)
            {
                // Only an active case mapping matched by UPC counts, and the first match is used.
                var caseQuantity = context.CaseQuantities.FirstOrDefault(cq => cq.Active && cq.CaseUPC == product.ProductUPC);
                if (caseQuantity == null)
                    return;

                // The unit product is matched by UPC alone. With none found, nothing changes.
                var unitProduct = context.Products.FirstOrDefault(p => p.ProductUPC == caseQuantity.UnitUPC);
                if (unitProduct != null)
                {
                    AdjustProductQtyValueOnHand(unitProduct, quantity * caseQuantity.UnitQuantity);
                }
            }
            else
            {
                AdjustProductQtyValueOnHand(product, quantity);
            }
        }

        /// <summary>
        /// Adjust ProductQtyValueOnHand
        /// </summary>
        private static void AdjustProductQtyValueOnHand(Product product, int quantity)
        {
            // Non-stock items keep their PhysicalQoH. Stock items can go below zero because
            // nothing here limits the subtraction.
            if (!product.IsStockItem) return;
            // Decrease the QtyValueOnHand
            product.PhysicalQoH -= quantity;

            product.UpdateCommonFields();
        }

        /// <summary>
        /// Adjust SerialTrackDateOut
        /// </summary>
        private static void AdjustSerialTrackDateOut(WorkOrder workOrder, DateTime? completedDateTime)
        {
            
        }

        /// <summary>
        ///     Updates the committed quantity to the latest count in the database after the work order
        ///     has been created.
        /// </summary>
        /// <param name="product">The product.</param>
        private void UpdateQtyCommitted(Product product)
        {
            // A fresh context reads only saved data, which is why every caller saves before
            // calling this. The product comes from the caller's context.
            using (var db = new TALLARIOEntities())
            {
                // A null product returns without doing anything.
                if (product == null) return;

                _productBusinessService.UpdateCommittedQuantity(db, product);

                // Persists the recount made through this separate context.
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Unlocks the work order.
        /// </summary>
        /// <param name="request">The request.</param>
        public void UnlockWorkOrder(WorkOrderLockRequest request)
        {
            using (var context = new TALLARIOEntities())
            {
                // Only a request carrying the current LockKey releases the lock. A missing order
                // or a different key leaves it unchanged, with no error.
                var wo = context.WorkOrders.FirstOrDefault(x => x.WorkOrderID == request.WorkOrderId);
                if (wo != null && wo.LockKey == request.LockKey)
                {
                    // Empty strings and a null time put the order back in the state LockWorkOrder
                    // reads as Available, through IsNullOrEmpty.
                    wo.LockKey = string.Empty;
                    wo.LockTime = null;
                    wo.LockedBy = string.Empty;

                    wo.UpdateCommonFields();
                    context.SaveChanges();
                }
            }
        }

        /// <summary>
        ///     Locks the work order.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Work Order Lock result set</returns>
        public WorkOrderLockResult LockWorkOrder(WorkOrderLockRequest request, bool initialLock = false)
        {
            using (var db = new TALLARIOEntities())
            {
                // Starts out assuming the lock can be taken with no refresh needed. The branches
                // below narrow this.
                var result = new WorkOrderLockResult { NeedToRefresh = false, CanLock = true };

                // Check to make sure this work order exists, has not been deleted
                // and has not been delivered. If the work order has already been
                // deleted, delivered or has become inactive we do not allow the
                // user to take the lock.
                var wo =
                    db.WorkOrders.FirstOrDefault(
                        w => w.WorkOrderID == request.WorkOrderId && w.Active && !w.WorkOrderDelivered);

                // Missing, inactive or delivered orders cannot be locked, and the caller is told
                // to reload.
                if (wo == null)
                {
                    result.LockedStatus = LockedStatus.Unavailable;
                    result.NeedToRefresh = true;
                    result.CanLock = false;
                    return result;
                }

                // If the lock key is null or blank
                // then this work order has not yet been locked
                // by another user so this user is allowed to lock.
                if (string.IsNullOrEmpty(wo.LockKey))
                {
                    // An unlocked order can be taken. Only a call made after the initial lock is
                    // told to refresh, as in the expired case.
                    result.LockedStatus = LockedStatus.Available;
                    result.NeedToRefresh = !initialLock;
                }
                    // Otherwise, the work order is currently  locked and we need 
                    // to determine if the user has access to lock/unlock it. 
                else if (wo.LockKey == request.LockKey)
                {
                    // If the user who  locked the screen did so under the same lockkey as they are using for the
                    // form then this request has come from a form which can refresh the lock. The lock time
                    // is refreshed, saved and returned to the calling form.
                    result.LockedStatus = LockedStatus.LockedByYou;
                }
                else
                {
                    // Otherwise, this is some other key, either a form that is now no longer refreshing the lock,
                    // or another user who does not have lock. Make sure that the last lock time was within the
                    // allotted lock time (the request threshold or the company sales order lock time). 
                    // If it was we have to restrict the ability to use the work order.
                    if (wo.LockTime.HasValue && !IsLockTimeExpired(wo.LockTime.Value, request.LockThreshold))
                    {
                        // Another holder's lock is still valid, so the caller gets the holder's
                        // name and time and is refused.
                        result.LockedStatus = LockedStatus.LockedByAnother;
                        result.CanLock = false;
                        result.NeedToRefresh = true;
                        result.LockedBy = wo.LockedBy;
                        result.LockTime = wo.LockTime;
                    }
                    else
                    {
                        // If the last lock time is expired, we can allow this user to lock it. However, 
                        // depending on whether this form called this method after "the initial lock", we need 
                        // to tell it that the screen needs to be refreshed from the database in order to 
                        // update the user so they have the latest user status on the screen.
                        result.LockedStatus = LockedStatus.LockedExpired;
                        // An expired lock from another key is taken over. As with the Available
                        // case, only a call after the initial lock needs to refresh.
                        result.NeedToRefresh = !initialLock;
                    }
                }

                // if this form can take a lock, then update the table lock fields to
                // reflect the new lock status and the last lock time. Also return these
                // author and time values to our caller
                if (result.CanLock)
                {
                    // Writes the caller's key and name with the server time, which
                    // IsLockTimeExpired also reads, so both sides of the comparison use one clock.
                    wo.LockKey = request.LockKey;
                    wo.LockTime = db.GetCurrentServerDateTime();
                    wo.LockedBy = request.LockedBy;

                    wo.UpdateCommonFields();
                    db.SaveChanges();
                }

                // Read back from the entity, so a refused caller sees the current holder and a
                // successful caller sees its new lock time.
                result.LockedBy = wo.LockedBy;
                result.LockTime = wo.LockTime;

                return result;
            }
        }

        /// <summary>
        ///     Determines whether [is lock time expired] [the specified lockTime].
        /// </summary>
        /// <param name="lockTime">The lockTime.</param>
        /// <param name="lockThreshold">The lock threshold.</param>
        /// <returns></returns>
        private bool IsLockTimeExpired(DateTime lockTime, int? lockThreshold)
        {
            // Opens its own context only to read the database server's current time.
            using (var db = new TALLARIOEntities())
            {
                // After the initial lock determine whether or not the lockTime has expired
                // based on the current time, so we get now... then compare to the lockTime
                var serverDateTime = db.GetCurrentServerDateTime();

                // Minutes come from the request threshold, or else the store setting. A lock at
                // 10:00 with 15 minutes expires only after 10:15 server time, because the
                // comparison is strict.
                return lockTime.AddMinutes(lockThreshold ?? GetWorkOrderLockMinutes()) < serverDateTime;
            }
        }

        /// <summary>
        ///     Gets the sales order lock minutes.
        /// </summary>
        /// <returns></returns>
        public int GetWorkOrderLockMinutes()
        {
            // Work orders reuse the store's sales order lock minutes, read afresh on each call.
            return _companyStoreBusinessService.GetCompanyStoreDetails().SalesOrderLockMinutes;
        }
    }
}
