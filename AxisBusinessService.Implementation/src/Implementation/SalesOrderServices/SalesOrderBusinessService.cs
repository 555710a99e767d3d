/*
 * Creates, edits, prices, taxes, closes and locks sales orders through the data services and other
 * business services. API imports enter through CreateOrModifySalesOrder, which runs a fixed chain
 * of private steps sharing the _salesOrder and _request fields: resolve customers and transfer
 * agent, copy header fields, build detail and kit lines, save, recompute committed quantities,
 * then assign the order number. SaveSalesOrder(SalesOrderModel) copies a whole edited order; when
 * that order is closed, active and paid, or is a transfer out, it also turns the order into a
 * Transaction with purchases, returns, firearm dispositions and payment, and opens a back order
 * for unshipped quantities. Line edits go through AddOrUpdateSalesOrderDetail and
 * UpdateSalesOrderDetails, which rerun CalculateDiscountForSalesOrderDetail and
 * UpdateSalesOrderDetailTaxes. LockSalesOrder and UnlockSalesOrder guard editing with a lock key
 * and a time limit measured against database server time.
 */
using Axis.Shared.Common.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using Axis.Shared.Common.Helpers;
using Axis.Shared.Models;
using AxisBusinessService.Interfaces.CompanyStoreServices;
using AxisBusinessService.Interfaces.CustomerAdminServices;
using AxisBusinessService.Interfaces.EmailServices;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Interfaces.SalesOrderService;
using AxisBusinessService.Interfaces.TaxServices;
using AxisBusinessService.Model;
using AxisBusinessService.Model.CustomerAdminModels;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Enums;
using static AxisBusinessService.Model.Enums.SalesOrderEnums;
using AxisBusinessService.Model.Requests;
using AxisBusinessService.Model.SalesOrderModel;
using TALLARIO.DataLayer;
using Axis.Shared.Interfaces.Enums;
using AxisBaseBusinessService.Implementation;
using AxisDataService.Interfaces.CustomerAdminService;
using AxisDataService.Interfaces.SalesOrderServices;
using VALSAVEX.Common.Infrastructure.Accounting;
using VALSAVEX.Common.Infrastructure.Resources;
using TALLARIO.DataLayer.Helpers;

namespace AxisBusinessService.Implementation.SalesOrderServices
{
    
	///<summary>
	///This is SalesOrderBusiness Layer class.
	///</summary>
	[Export(typeof(ISalesOrderBusinessService))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
    public class SalesOrderBusinessService : BusinessServiceBase, ISalesOrderBusinessService
    {
        #region User Defined Private Methods

        /// <summary>
        /// Order that the API create or modify chain is working on. CreateOrModifySalesOrder loads
        /// it by data sync key, or SetSalesOrderInformation creates it new. Every later step in the
        /// chain reads it, so the steps must run inside one call on the same instance.
        /// </summary>
        private SalesOrder _salesOrder;
        /// <summary>
        /// Request being imported. SetCustomerIdInformation writes resolved customer IDs and
        /// transfer agent data back into it, and SetSalesOrderInformation runs after that and
        /// copies those values onto _salesOrder.
        /// </summary>
        private CreateSalesOrderRequest _request;

        #endregion

        /// <summary>
        /// Set once by the importing constructor. The methods below get the product service from
        /// ServiceLocator at each call.
        /// </summary>
        public IProductBusinessService ProductBusinessService { get; }

        /// <summary>
        /// Set once by the importing constructor. GetSalesOrderLockMinutes reads the default lock
        /// time limit from it.
        /// </summary>
        public ICompanyStoreBusinessService CompanyStoreBusinessService { get; }

        /// <summary>
        /// Entry point for API imports. If the request carries a DataSyncKey that matches a stored
        /// order, that order is modified. If there is no key or no match, a new order is created,
        /// so two imports without keys always create two orders.
        /// </summary>
        public void CreateOrModifySalesOrder(CreateSalesOrderRequest request)
        {
            // Cleared first so that an order left in the field by an earlier call on this instance
            // is not mistaken for a data sync match.
            _salesOrder = null;

            if (request.DataSyncKey.HasValue)
            {
                // data sync key can be sent by another UI so reg. create or replace this key in the db is needed...
                _salesOrder = ResolveDataService<ISalesOrderDataService>().GetSalesOrderByDataSyncKey(
                    request.DataSyncKey.Value);
            }

            // A non-null order here can only come from the data sync lookup just above.
            if (_salesOrder != null)
            {
                ModifySalesOrderFromApi(request);
            }
            else
            {
                CreateSalesOrder(request);
            }
        }

        /// <summary>
        /// Builds and stores a new order from the request. The order of steps matters. Customer IDs
        /// must be resolved before the header is copied. Details must be attached before the order
        /// is added. The first save assigns SalesOrderID, and both the committed quantity query and
        /// the generated order number depend on that ID.
        /// </summary>
        public SalesOrderModel CreateSalesOrder(CreateSalesOrderRequest request)
        {
            using (ServiceDataAccessHandle)
            {
                _request = request;

                SetCustomerIdInformation();

                SetSalesOrderInformation();

                ProcessSalesOrderDetails();

                // The detail entities were added to _salesOrder.SalesOrderDetails, so adding the
                // order here stores them with it.
                DataServiceUnitOfWork.DataAccessService.Add(_salesOrder);

                // This save gives _salesOrder its database SalesOrderID. UpdateQtyCommitted
                // filters detail rows by that ID, and SetSalesOrderNumber builds the default
                // number from it.
                SaveSalesOrder();

                // Runs after the save because it reads the detail rows back from the context by
                // SalesOrderID.
                UpdateQtyCommitted();

                // Saves again, since the default number can only be formatted once the ID exists.
                SetSalesOrderNumber();

                return _salesOrder.ConvertToModel();
            }
        }

        /// <summary>
        /// Updates the order that CreateOrModifySalesOrder found by data sync key, using the same
        /// steps as CreateSalesOrder. There is no Add call because the order was loaded through the
        /// data service. A final step sets the order's Active flag from the ordered quantities that
        /// remain.
        /// </summary>
        private SalesOrderModel ModifySalesOrderFromApi(CreateSalesOrderRequest request)
        {
            using (ServiceDataAccessHandle)
            {
                _request = request;

                SetCustomerIdInformation();

                // Passing false keeps the loaded entity and overwrites its fields, instead of
                // replacing it with a new SalesOrder.
                SetSalesOrderInformation(false);

                ProcessSalesOrderDetails();

                SaveSalesOrder();

                UpdateQtyCommitted();

                SetSalesOrderNumber();

                // Must run last, after ProcessSalesOrderDetails has updated or deleted lines. If
                // every line now has a zero QtyOrdered, the whole order becomes inactive.
                SetSalesOrderActiveBasedOnQtyOrdered();

                return _salesOrder.ConvertToModel();
            }
        }

        /// <summary>
        /// MEF calls this constructor with the exported product and company store services.
        /// </summary>
        [ImportingConstructor]
        public SalesOrderBusinessService(IProductBusinessService productBusinessService, ICompanyStoreBusinessService companyStoreBusinessService)
        {
            ProductBusinessService = productBusinessService;

            CompanyStoreBusinessService = companyStoreBusinessService;
        }

        /// <summary>
        /// Recomputes the committed quantity of each product on _salesOrder. It reads the order's
        /// detail rows straight from the entity context and hands each product to
        /// IProductBusinessService.UpdateCommittedQuantity. If the unit of work's DbContext is not
        /// the expected entity type, it returns without doing anything. Rows without a ProductID
        /// are skipped, and one SaveChanges covers every product.
        /// </summary>
        private void UpdateQtyCommitted()
        {
            var context = DataServiceUnitOfWork.DataAccessService.DbContext as TALLARIOEntities;
            if (context == null)
                return;

            // The filter uses SalesOrderID, so this only finds rows after the order has been saved
            // and given its ID.
            foreach (var sod in context.SalesOrderDetails.Where(sod => sod.SalesOrderID == _salesOrder.SalesOrderID))
            {
                if (!sod.ProductID.HasValue)
                    continue;

                var product = DataServiceUnitOfWork.DataAccessService.GetById<Product>(sod.ProductID.Value);
                ServiceLocator.GetInstance<IProductBusinessService>().UpdateCommittedQuantity(context, product);
            }

            // The save goes through the raw context rather than DataServiceUnitOfWork.Save.
            context.SaveChanges(); // no audit...
        }

        /// <summary>
        /// Copies every header field from _request onto _salesOrder. Each null string becomes
        /// string.Empty, while nullable numbers, dates and Notes are copied as they are. With
        /// newSalesOrder true a fresh entity is created first. With false the existing order is
        /// overwritten field by field, including customer, bill-to and ship-to data.
        /// </summary>
        private void SetSalesOrderInformation(bool newSalesOrder = true)
        {
            if (newSalesOrder)
            {
                _salesOrder = new SalesOrder();
            }

            // A missing number is stored as empty here. SetSalesOrderNumber later swaps an empty
            // request number for the generated date and ID format.
            _salesOrder.SalesOrderNumber = _request.SalesOrderNumber ?? string.Empty;
            // Defaults to the local server time when the request gives no date.
            // GetFormattedSalesOrderNumber later uses this date in the generated number.
            _salesOrder.SalesOrderDate = _request.SalesOrderDate ?? DateTime.Now;
            _salesOrder.EmployeeID = _request.EmployeeID;
            _salesOrder.CustomerID = _request.CustomerID;
            _salesOrder.ExternalCustomerID = _request.ExternalCustomerID;
            _salesOrder.CustomerFirstName = _request.CustomerFirstName ?? string.Empty;
            _salesOrder.CustomerMiddleName = _request.CustomerMiddleName ?? string.Empty;
            _salesOrder.CustomerLastName = _request.CustomerLastName ?? string.Empty;
            _salesOrder.CustomerEmailAddr = _request.CustomerEmailAddr ?? string.Empty;
            _salesOrder.CustomerPhoneNumber = _request.CustomerPhoneNumber ?? string.Empty;
            _salesOrder.BillToCustomerID = _request.BillToCustomerID;
            _salesOrder.BillToFirstName = _request.BillToFirstName ?? string.Empty;
            _salesOrder.BillToMiddleName = _request.BillToMiddleName ?? string.Empty;
            _salesOrder.BillToLastName = _request.BillToLastName ?? string.Empty;
            _salesOrder.BillToAddr1 = _request.BillToAddr1 ?? string.Empty;
            _salesOrder.BillToAddr2 = _request.BillToAddr2 ?? string.Empty;
            _salesOrder.BillToAddrCity = _request.BillToAddrCity ?? string.Empty;
            _salesOrder.BillToAddrState = _request.BillToAddrState ?? string.Empty;
            _salesOrder.BillToAddrCountry = _request.BillToAddrCountry ?? string.Empty;
            _salesOrder.BillToAddrZip = _request.BillToAddrZip ?? string.Empty;
            _salesOrder.BillToTaxID = _request.BillToTaxID ?? string.Empty;
            _salesOrder.BillToEmailAddr = _request.BillToEmailAddr ?? string.Empty;
            _salesOrder.BillToPhoneNumber = _request.BillToPhoneNumber ?? string.Empty;
            _salesOrder.ShipToCustomerID = _request.ShipToCustomerID;
            _salesOrder.ShipToFirstName = _request.ShipToFirstName ?? string.Empty;
            _salesOrder.ShipToMiddleName = _request.ShipToMiddleName ?? string.Empty;
            _salesOrder.ShipToLastName = _request.ShipToLastName ?? string.Empty;
            _salesOrder.ShipToAddr1 = _request.ShipToAddr1 ?? string.Empty;
            _salesOrder.ShipToAddr2 = _request.ShipToAddr2 ?? string.Empty;
            _salesOrder.ShipToAddrCity = _request.ShipToAddrCity ?? string.Empty;
            _salesOrder.ShipToAddrState = _request.ShipToAddrState ?? string.Empty;
            _salesOrder.ShipToAddrCountry = _request.ShipToAddrCountry ?? string.Empty;
            _salesOrder.ShipToAddrZip = _request.ShipToAddrZip ?? string.Empty;
            _salesOrder.ShipToTransferAgentID = _request.ShipToTransferAgentID;
            _salesOrder.ShipToTransferAgent = _request.ShipToTransferAgent ?? string.Empty;
            _salesOrder.ShipToFFL = _request.ShipToFFL ?? string.Empty;
            _salesOrder.ShipToEmailAddr = _request.ShipToEmailAddr ?? string.Empty;
            _salesOrder.ShipToPhoneNumber = _request.ShipToPhoneNumber ?? string.Empty;
            _salesOrder.ShipDate = _request.ShipDate;
            _salesOrder.TrackingNumber = _request.TrackingNumber ?? string.Empty;
            _salesOrder.ShipVia = _request.ShipVia ?? string.Empty;
            _salesOrder.ShippingCost = _request.ShippingCost;
            _salesOrder.TotalTax = _request.TotalTax;
            _salesOrder.Notes = _request.Notes;
            // The request holds enums, and the entity stores their values as bytes.
            _salesOrder.OrderStatus = (byte)_request.OrderStatus;
            _salesOrder.OrderType = (byte)_request.OrderType;
            _salesOrder.CompletedDateTime = _request.CompletedDateTime;
            _salesOrder.CustomerPO = _request.CustomerPO;
            _salesOrder.TransactionID = _request.TransactionID;
            _salesOrder.PaymentTypeID = _request.PaymentTypeId;
            _salesOrder.Prepaid = _request.Prepaid;

            // SetCommonFields runs for both new and modified orders, after all copied fields are
            // in place.
            _salesOrder.SetCommonFields();

            // The key is only overwritten when the request sends one, so a modified order keeps
            // the key it was found by.
            if (_request.DataSyncKey.HasValue)
            {
                _salesOrder.DataSyncKey = _request.DataSyncKey.Value;
            }
        }

        /// <summary>
        /// Turns each request line into a SalesOrderDetail on _salesOrder. Lines without a
        /// ProductID are skipped. An inactive product is reactivated. A persisted detail for the
        /// same product on this order is updated; otherwise a new one is added. For kit products
        /// the kit is validated, one ProductKitDetail is made per unit of each active kit item, and
        /// the line cost is summed from them. An invalid kit throws, which ends the import before
        /// anything is saved.
        /// </summary>
        private void ProcessSalesOrderDetails()
        {
            var list = _request.CreateSalesOrderDetailInfoList;
            foreach (var detail in list)
            {
                if (!detail.ProductID.HasValue)
                {
                    // A skipped line leaves nothing on the order, and no error is raised.
                    continue; // excel issue
                }

                // The product is loaded through the unit of work, so reactivating it below is
                // saved together with the order.
                var product = DataServiceUnitOfWork.DataAccessService.GetById<Product>(detail.ProductID.Value);

                // if for some reason the product is not active (discontinued) and we are entering it onto a sales order, make the product active...
                if (!product.Active)
                {
                    product.Active = true;
                    product.UpdateCommonFields();
                }

                // Looks for a stored detail of this order with the same product. The first match
                // is used, so one request line updates at most one existing row.
                var sod = ResolveDataService<ISalesOrderDataService>()
                    .GetSalesOrderDetails(_salesOrder.SalesOrderID)
                    .FirstOrDefault(d => d.ProductID == detail.ProductID);

                if (sod != null
                    && sod.ProductID == detail.ProductID)
                // if there is an existing order detail record, update...
                {
                    // Reloads the row by ID through the unit of work's data access service, so
                    // that the following save writes the changes to this row.
                    sod = DataServiceUnitOfWork.DataAccessService
                        .GetById<SalesOrderDetail>(sod.SalesOrderDetailID);
                        // for web order import, lookup product info, find product id equate to sod...
                    UpdateSalesOrderDetails(detail, product, sod);
                }
                else
                {
                    // if there is no existing order detail record add
                    AddSalesOrderDetails(detail, product);
                    // Picks the most recently added line for this product. When a request repeats
                    // a product, the kit rows below attach to the line just added.
                    sod = _salesOrder.SalesOrderDetails.Last(d => d.ProductID == detail.ProductID);
                }

                if (sod != null
                    && product.IsProductKit)
                {
                    // IsValidKit returns an error message. Any non-empty message aborts the whole
                    // import through the exception below.
                    var errorMessage = ServiceLocator.GetInstance<IProductBusinessService>().IsValidKit(product, true);
                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        throw new Exception(errorMessage);
                    }

                    // Kit rows are built only when the line has none yet, so updating an existing
                    // line does not duplicate them. The foreach is the body of this if. An active
                    // kit item with Quantity 3 yields three rows, each priced at the item's
                    // AdjustedRetailPrice, with the cost of goods for one unit.
                    if (!sod.ProductKitDetails.Any())
                    foreach (var pki in product.ProductKitItems.Where(pki => pki.Active))
                    {
                        for (var i = 0; i < pki.Quantity; i++)
                        {
                            var pkd = new ProductKitDetail
                            {
                                Product = pki.Product,
                                RegularPrice = pki.AdjustedRetailPrice,
                                PriceCharged = pki.AdjustedRetailPrice,
                                COGSAmount = ServiceLocator.GetInstance<IProductBusinessService>().CalculateCostOfGoodsSold(pki.Product, 1)
                            };
                            pkd.Active = true;
                            pkd.SetCommonFields();

                            sod.ProductKitDetails.Add(pkd);
                        }
                    }
                    // Get CCOGS...
                    sod.COGSAmount = sod.ProductKitDetails.Sum(pkd => pkd.COGSAmount);

                    // Calc the prices of inventory items in the kit
                    sod.ProductKitDetails.CalculateKitDetailPrices(sod.RegularPrice, sod.PriceCharged, sod.DiscountReason);
                }
            }
        }

        /// <summary>
        /// Adds a new detail line to _salesOrder for a request line. RegularPrice is the product's
        /// current price, PriceCharged comes from the request, and COGSAmount is computed for one
        /// unit. The discount reason is kept only when the request says TypeWeb and the charged
        /// price differs from the product price. Example: price 100, charged 90, TypeWeb keeps
        /// TypeWeb. Charged 100, or any other reason, gives an empty reason.
        /// </summary>
        private void AddSalesOrderDetails(CreateSalesOrderDetailInfo detail, Product product)
        {
            var sod = new SalesOrderDetail
            {
                ProductID = detail.ProductID,
                QtyOrdered = detail.QtyOrdered,
                QtyShipped = detail.QtyShipped,
                RegularPrice = product.Price,
                PriceCharged = detail.PriceCharged,
                COGSAmount = ServiceLocator.GetInstance<IProductBusinessService>().CalculateCostOfGoodsSold(product, 1),
                DiscountReason = detail.DiscountReason == AxisConstantLibrary.DiscountConstants.TypeWeb
                    ? detail.PriceCharged != product.Price ? detail.DiscountReason : string.Empty
                    : string.Empty,
                Active = true
            };
            // A zero shipped quantity on an ordinary product is taken to mean fully shipped, so 5
            // ordered and 0 shipped becomes 5 shipped. Firearms and serialized non-firearms keep
            // 0, because their shipped count comes from serial assignments; see
            // CalculateQtyShippedForSalesOrderDetailSerial.
            if (sod.QtyShipped == 0
                && !product.IsFirearm
                && !product.IsSerialNonFireArm)
            {
                sod.QtyShipped = sod.QtyOrdered;
            }
            sod.SetCommonFields();

            // The line joins the order's collection and is stored with the order on the next save.
            _salesOrder.SalesOrderDetails.Add(sod);
        }

        /// <summary>
        /// Applies a request line to an existing detail with the same pricing, discount and shipped
        /// quantity rules as AddSalesOrderDetails. In addition, a firearm or serialized non-firearm
        /// line whose ordered quantity drops to zero is deleted through the data service. An
        /// ordinary product line with zero ordered stays on the order, and
        /// SetSalesOrderActiveBasedOnQtyOrdered then decides whether the order stays active.
        /// </summary>
        private void UpdateSalesOrderDetails(CreateSalesOrderDetailInfo detail, Product product, SalesOrderDetail salesOrderDetail)
        {
            salesOrderDetail.QtyOrdered = detail.QtyOrdered;
            salesOrderDetail.QtyShipped = detail.QtyShipped;
            salesOrderDetail.RegularPrice = product.Price;
            salesOrderDetail.PriceCharged = detail.PriceCharged;
            salesOrderDetail.COGSAmount = ServiceLocator.GetInstance<IProductBusinessService>().CalculateCostOfGoodsSold(product, 1);
            salesOrderDetail.DiscountReason = detail.DiscountReason == AxisConstantLibrary.DiscountConstants.TypeWeb
                ? detail.PriceCharged != product.Price ? detail.DiscountReason : string.Empty
                : string.Empty;
            // Same rule as for new lines: 0 shipped on an ordinary product becomes the ordered
            // quantity.
            if (salesOrderDetail.QtyShipped == 0
                && !product.IsFirearm
                && !product.IsSerialNonFireArm)
            {
                salesOrderDetail.QtyShipped = salesOrderDetail.QtyOrdered;
            }
            salesOrderDetail.SetCommonFields();
            // if qty ordered is zero, remove the item from the sales order
            if (salesOrderDetail.QtyOrdered == 0
                && (product.IsFirearm
                    || product.IsSerialNonFireArm))
                ResolveDataService<ISalesOrderDataService>().DeleteSingleSalesOrderDetailForDatasync(
                    salesOrderDetail.SalesOrderDetailID);

        }

        /// <summary>
        /// Fills in customer and ship-to data on _request before it is copied onto the order. For
        /// web orders that send neither a bill-to nor a ship-to ID, it finds or creates the bill-to
        /// customer, uses that ID for both customer and bill-to, and reuses it for ship-to when the
        /// two addresses match. Otherwise it finds or creates a separate ship-to customer. When a
        /// ShipToFFL is given and an active transfer agent vendor has exactly that FFL, the
        /// vendor's ID, name, FFL, preferred address, email and phone replace the request's ship-to
        /// values.
        /// </summary>
        private void SetCustomerIdInformation()
        {
            if (_request.OrderType == EnumSalesOrderType.WebOrder
                || _request.OrderType == EnumSalesOrderType.WebOrderUnpaid)
            {
                // Lookup or creation only happens when both IDs are missing. A web order that
                // sends just one of them is left as it is.
                if (!_request.BillToCustomerID.HasValue)
                {
                    if (!_request.ShipToCustomerID.HasValue)
                    {
                        var billToCustomerId = GetBillToCustomerId();
                        _request.CustomerID = billToCustomerId;
                        _request.BillToCustomerID = billToCustomerId;
                        // Example: same names and address but a different phone means the
                        // addresses do not match, so a second customer is found or created for
                        // ship-to.
                        _request.ShipToCustomerID = BillToCustomerSameAsShipTo() ? billToCustomerId : GetShipToCustomerId();
                    }
                }
            }

            if (!string.IsNullOrWhiteSpace(_request.ShipToFFL))
            {
                // If no matching vendor is found, the method returns and the request keeps the FFL
                // and ship-to data it was sent with.
                var vendorInfo = GetVendorIdByFflNumber(_request.ShipToFFL);

                if (vendorInfo == null)
                {
                    return;
                }

                _request.ShipToTransferAgentID = vendorInfo.VendorID;
                _request.ShipToTransferAgent = vendorInfo.VendorName;
                _request.ShipToFFL = vendorInfo.FFL;

                // Address fields are replaced only when the vendor has a preferred address. A
                // missing country defaults to "USA" and any other missing part to empty.
                if (vendorInfo.PreferredAddress != null)
                {
                    _request.ShipToAddr1 = vendorInfo.PreferredAddress.Address1 ?? string.Empty;
                    _request.ShipToAddr2 = vendorInfo.PreferredAddress.Address2 ?? string.Empty;
                    _request.ShipToAddrCity = vendorInfo.PreferredAddress.AddressCity ?? string.Empty;
                    _request.ShipToAddrCountry = vendorInfo.PreferredAddress.AddressCountry ?? "USA";
                    _request.ShipToAddrState = vendorInfo.PreferredAddress.AddressState ?? string.Empty;
                    _request.ShipToAddrZip = vendorInfo.PreferredAddress.AddressZip ?? string.Empty;
                }

                // Unlike the address, email and phone are always overwritten once a vendor
                // matches, and become empty when the vendor has no preferred entry.
                _request.ShipToEmailAddr = vendorInfo.PreferredEmail != null
                    ? vendorInfo.PreferredEmail.EmailAddr ?? string.Empty
                    : string.Empty;
                _request.ShipToPhoneNumber = vendorInfo.PreferredPhone != null
                    ? vendorInfo.PreferredPhone.PhoneNumber ?? string.Empty
                    : string.Empty;
            }
        }

        /// <summary>
        /// Despite the name, it returns the whole Vendor: the first active transfer agent whose FFL
        /// equals the given number, or null. The query runs without change tracking, inside its own
        /// ServiceDataAccessHandle scope.
        /// </summary>
        private Vendor GetVendorIdByFflNumber(string fflNumber)
        {
            using (ServiceDataAccessHandle)
            {
                return
                    DataServiceUnitOfWork.DataAccessService.NoTracking<Vendor>()
                        .FirstOrDefault(
                            v => v.Active && v.IsTransferAgent && v.FFL.Equals(fflNumber));
            }
        }

        /// <summary>
        /// Bill-to and ship-to match only when all nine fields are equal as strings. Email, country
        /// and tax ID are not compared, and null does not equal an empty string.
        /// </summary>
        private bool BillToCustomerSameAsShipTo()
        {
            return _request.BillToFirstName == _request.ShipToFirstName &&
                   _request.BillToLastName == _request.ShipToLastName &&
                   _request.BillToMiddleName == _request.ShipToMiddleName &&
                   _request.BillToAddr1 == _request.ShipToAddr1 &&
                   _request.BillToAddr2 == _request.ShipToAddr2 &&
                   _request.BillToAddrCity == _request.ShipToAddrCity &&
                   _request.BillToAddrState == _request.ShipToAddrState &&
                   _request.BillToAddrZip == _request.ShipToAddrZip &&
                   _request.BillToPhoneNumber == _request.ShipToPhoneNumber;
        }

        /// <summary>
        /// Searches for the bill-to person, including the request's external customer ID and
        /// source, and creates a customer from the same data when no match is found.
        /// </summary>
        private int GetBillToCustomerId()
        {
            var csr = new CustomerSearchRequest
            {
                FirstName = _request.BillToFirstName,
                MiddleName = _request.BillToMiddleName,
                LastName = _request.BillToLastName,
                Address1 = _request.BillToAddr1,
                Address2 = _request.BillToAddr2,
                City = _request.BillToAddrCity,
                State = _request.BillToAddrState,
                Zip = _request.BillToAddrZip,
                Email = _request.BillToEmailAddr,
                Phone = _request.BillToPhoneNumber,
                ExternalCustomerID = _request.ExternalCustomerID,
                ExternalSource = _request.ExternalSource
            };
            return GetCustomerId(csr);
        }

        /// <summary>
        /// Creates a customer from the search fields through ICustomerCreationService and returns
        /// the new CustomerID. Phone, email and address types are set to "Other". The external ID
        /// and source are stored only when addExternalId is true, so only bill-to customers carry
        /// them.
        /// </summary>
        private int AddCustomer(CustomerSearchRequest csr, bool addExternalId = true)
        {
            var customerModel = new CustomerBusinessModel
            {
                FirstName = csr.FirstName,
                LastName = csr.LastName,
                Address = csr.Address1,
                Address2 = csr.Address2,
                MiddleName = csr.MiddleName,
                City = csr.City,
                StateProvinceRegion = csr.State,
                Zip = csr.Zip,
                Phone = csr.Phone,
                PhoneType = "Other",
                EmailType = "Other",
                AddressType = "Other",
                EmailAddress = csr.Email,
                // external ID and source let external systems search for customers.
                ExternalCustomerID = addExternalId ? csr.ExternalCustomerID : null,
                ExternalSource = addExternalId ? csr.ExternalSource : null
            };
            return ServiceLocator.GetInstance<ICustomerCreationService>()
                .CreateCustomer(customerModel).CustomerID;
        }

        /// <summary>
        /// Looks up the ship-to person with no external ID. If no match is found, the new customer
        /// is created without external ID or source, so that the external reference stays with the
        /// bill-to customer.
        /// </summary>
        private int GetShipToCustomerId()
        {
            var csr = new CustomerSearchRequest
            {
                FirstName = _request.ShipToFirstName,
                MiddleName = _request.ShipToMiddleName,
                LastName = _request.ShipToLastName,
                Address1 = _request.ShipToAddr1,
                Address2 = _request.ShipToAddr2,
                City = _request.ShipToAddrCity,
                State = _request.ShipToAddrState,
                Zip = _request.ShipToAddrZip,
                Email = _request.ShipToEmailAddr,
                Phone = _request.ShipToPhoneNumber,
                ExternalCustomerID = null
            };
            return GetCustomerId(csr, false);
        }

        /// <summary>
        /// Returns the matched customer's ID, or the ID of a customer created just now when no
        /// match exists.
        /// </summary>
        private int GetCustomerId(CustomerSearchRequest csr, bool addExternalCustomerId = true)
        {
            var customerId = FindExistingCustomerId(csr);

            return customerId ?? AddCustomer(csr, addExternalCustomerId);
        }

        /// <summary>
        /// Returns the ID of the customer that ICustomerRetrievalService.GetCustomerMatch finds for
        /// the search, or null. No match is logged as Info, and a service that cannot be resolved
        /// as Critical. Either way null sends GetCustomerId to create a new customer.
        /// </summary>
        private int? FindExistingCustomerId(CustomerSearchRequest csr)
        {
            var customerRetrievalService = ServiceLocator.GetInstance<ICustomerRetrievalService>();
            if (customerRetrievalService != null)
            {
                var getCustomer = customerRetrievalService.GetCustomerMatch(csr);
                if (getCustomer != null)
                {
                    return getCustomer.CustomerID;
                }

                LogManager.WriteLog(LogSeverityEnum.Info, "Cannot find customer");
            }
            else
            {
                LogManager.WriteLog(LogSeverityEnum.Critical, "CustomerRetrievalService is null");

            }

            return null;
        }

        /// <summary>
        /// Returns the customer's DataSyncKey, or null when the ID is null, the customer is not
        /// found, or the retrieval service cannot be resolved. The last two cases are logged with
        /// the same severities as FindExistingCustomerId.
        /// </summary>
        public Guid? GetCustomerDatasynckey(long? customerId)
        {
            if (customerId == null)
            {
                return null;
            }

            var customerRetrievalService = ServiceLocator.GetInstance<ICustomerRetrievalService>();
            if (customerRetrievalService != null)
            {
                var getCustomer = customerRetrievalService.GetCustomerById(customerId.Value);
                if (getCustomer != null)
                {
                    return getCustomer.DataSyncKey;
                }

                LogManager.WriteLog(LogSeverityEnum.Info,
                    "Cannot find customer with id:" + customerId);
            }
            else
            {
                LogManager.WriteLog(LogSeverityEnum.Critical, "CustomerRetrievalService is null");
            }

            return null;
        }

        /// <summary>
        /// The order stays active only if at least one line still has QtyOrdered above zero. An
        /// import that sets every quantity to zero therefore deactivates the order, and the result
        /// is saved at once.
        /// </summary>
        private void SetSalesOrderActiveBasedOnQtyOrdered()
        {
            _salesOrder.Active = _salesOrder.SalesOrderDetails.Any(q => q.QtyOrdered > 0);
            DataServiceUnitOfWork.Save();
        }

        /// <summary>
        /// A non-empty number from the request wins. Otherwise the number is generated from the
        /// order date and database ID, which is why this step must follow the first save.
        /// </summary>
        private void SetSalesOrderNumber()
        {
            _salesOrder.SalesOrderNumber = string.IsNullOrEmpty(_request.SalesOrderNumber)
                ? GetFormattedSalesOrderNumber(_salesOrder)
                : _request.SalesOrderNumber;
            DataServiceUnitOfWork.Save();
        }

        /// <summary>
        /// Format is yyMMdd, a dash, the last three digits of the ID zero-padded to at least three,
        /// then "-0". Example: 20 Sept 2016 with ID 74 gives 160920-074-0, and ID 12345 gives
        /// 160920-345-0. Two orders on the same date whose IDs end in the same three digits
        /// therefore get the same number.
        /// </summary>
        private static string GetFormattedSalesOrderNumber(SalesOrder salesOrder)
        {
            return salesOrder.SalesOrderDate.ToString("yyMMdd") + "-" +
                   salesOrder.SalesOrderID.ToString("000").Substring(salesOrder.SalesOrderID.ToString("000").Length - 3) + "-0";
        }

        /// <summary>
        /// Replaces the order's tax types: every existing one is deleted, then each ID in the list
        /// is added one by one. An empty list leaves the order with no tax types.
        /// </summary>
        public void SaveSalesOrderTaxTypes(List<int> taxTypes, long salesOrderId)
        {
            DeleteAllSalesOrderTaxTypes(salesOrderId);

            var taxTypeIds = new List<int>();
            taxTypeIds.AddRange(taxTypes);

            foreach (var taxTypeId in taxTypeIds)
            {
                AddOrUpdateSalesOrderTaxType(salesOrderId, Convert.ToInt32(taxTypeId.ToString()));
            }
        }

        /// <summary>
        /// Commits all pending changes in the unit of work, such as the order, its details and
        /// reactivated products.
        /// </summary>
        private void SaveSalesOrder()
        {
            DataServiceUnitOfWork.Save();
        }

        /// <summary>
        /// Saves an edited order from the UI. Before the fields are overwritten, it compares old
        /// and new values. A changed customer moves the serial tracks to the new customer.
        /// Completion with a payment type, or as a transfer out, stamps the serial tracks' DateOut.
        /// A changed bill-to on a non-web order reprices the lines and resets the membership. After
        /// the copy, a closed, active order with a payment type, or any closed, active transfer
        /// out, becomes a Transaction and may spawn a back order. Committed quantities, last sold
        /// dates and the processed email follow after the first save.
        /// </summary>
        public void SaveSalesOrder(SalesOrderModel salesOrderModel)
        {
            using (ServiceDataAccessHandle)
            {
                var salesOrder = DataServiceUnitOfWork.DataAccessService.GetById<SalesOrder>(salesOrderModel.Id);
                salesOrder.SalesOrderNumber = salesOrderModel.SalesOrderNumber;
                salesOrder.SalesOrderDate = salesOrderModel.SalesOrderDate;
                salesOrder.EmployeeID = salesOrderModel.EmployeeID;
                // Null and 0 count as the same customer, so going from no customer to ID 0 does
                // not move any serial tracks.
                if ((salesOrder.CustomerID ?? 0) != (salesOrderModel.CustomerID ?? 0))
                {
                    AdjustSerialTrackCustomer(salesOrder, salesOrderModel.CustomerID);
                }
                // Uses the incoming model's values, so the DateOut stamp follows the state being
                // saved, not the stored one.
                if (salesOrderModel.CompletedDateTime.HasValue
                    && (salesOrderModel.PaymentTypeID.HasValue
                    || salesOrderModel.OrderType == EnumSalesOrderType.TransferOut))
                {
                    // wait until payment/completion to update the firearm date sold...
                    AdjustSerialTrackDateOut(salesOrder, salesOrderModel.CompletedDateTime);
                }
                // Reads the stored OrderType before it is overwritten below. Web orders keep their
                // imported prices even when the bill-to changes.
                if (salesOrder.OrderType != (byte) EnumSalesOrderType.WebOrder
                    && salesOrder.OrderType != (byte) EnumSalesOrderType.WebOrderUnpaid
                    && (salesOrder.BillToCustomerID ?? 0) != (salesOrderModel.BillToCustomerID ?? 0))
                {
                    // AdjustDiscounts saves its own changes. The membership is looked up by the
                    // model's CustomerID, not by its bill-to ID.
                    AdjustDiscounts(salesOrder.SalesOrderID, salesOrderModel.BillToCustomerID ?? 0);
                    salesOrder.MembershipID = GetDefaultMembershipId(salesOrderModel.CustomerID);
                }
                salesOrder.CustomerID = salesOrderModel.CustomerID;	
                salesOrder.CustomerFirstName = salesOrderModel.CustomerFirstName;
                salesOrder.CustomerMiddleName = salesOrderModel.CustomerMiddleName;
                salesOrder.CustomerLastName = salesOrderModel.CustomerLastName;
                salesOrder.CustomerEmailAddr = salesOrderModel.CustomerEmailAddr;
                salesOrder.CustomerPhoneNumber = salesOrderModel.CustomerPhoneNumber;
                salesOrder.BillToCustomerID = salesOrderModel.BillToCustomerID;
                salesOrder.BillToFirstName = salesOrderModel.BillToFirstName;
                salesOrder.BillToMiddleName = salesOrderModel.BillToMiddleName;
                salesOrder.BillToLastName = salesOrderModel.BillToLastName;
                salesOrder.BillToAddr1 = salesOrderModel.BillToAddr1;
                salesOrder.BillToAddr2 = salesOrderModel.BillToAddr2;
                salesOrder.BillToAddrCity = salesOrderModel.BillToAddrCity;
                salesOrder.BillToAddrState = salesOrderModel.BillToAddrState;
                salesOrder.BillToAddrCountry = salesOrderModel.BillToAddrCountry;
                salesOrder.BillToAddrZip = salesOrderModel.BillToAddrZip;
                salesOrder.BillToTaxID = salesOrderModel.BillToTaxID;
                salesOrder.BillToEmailAddr = salesOrderModel.BillToEmailAddr;
                salesOrder.BillToPhoneNumber = salesOrderModel.BillToPhoneNumber;
                salesOrder.ShipToCustomerID = salesOrderModel.ShipToCustomerID;
                salesOrder.ShipToFirstName = salesOrderModel.ShipToFirstName;
                salesOrder.ShipToMiddleName = salesOrderModel.ShipToMiddleName;
                salesOrder.ShipToLastName = salesOrderModel.ShipToLastName;
                salesOrder.ShipToAddr1 = salesOrderModel.ShipToAddr1;
                salesOrder.ShipToAddr2 = salesOrderModel.ShipToAddr2;
                salesOrder.ShipToAddrCity = salesOrderModel.ShipToAddrCity;
                salesOrder.ShipToAddrState = salesOrderModel.ShipToAddrState;
                salesOrder.ShipToAddrCountry = salesOrderModel.ShipToAddrCountry;
                salesOrder.ShipToAddrZip = salesOrderModel.ShipToAddrZip;
                salesOrder.ShipToTransferAgentID = salesOrderModel.ShipToTransferAgentID;
                salesOrder.ShipToTransferAgent = salesOrderModel.ShipToTransferAgent;
                salesOrder.ShipToFFL = salesOrderModel.ShipToFFL;
                salesOrder.ShipToEmailAddr = salesOrderModel.ShipToEmailAddr;
                salesOrder.ShipToPhoneNumber = salesOrderModel.ShipToPhoneNumber;
                salesOrder.ShipDate = salesOrderModel.ShipDate;
                salesOrder.TrackingNumber = salesOrderModel.TrackingNumber;
                salesOrder.ShipVia = salesOrderModel.ShipVia;
                salesOrder.ShippingCost = salesOrderModel.ShippingCost;
                salesOrder.TotalTax = salesOrderModel.TotalTax;
                salesOrder.Notes = salesOrderModel.Notes;
                salesOrder.Active = salesOrderModel.Active;
                salesOrder.OrderStatus = (byte)salesOrderModel.OrderStatus;
                salesOrder.OrderType = (byte)salesOrderModel.OrderType;
                salesOrder.CompletedDateTime = salesOrderModel.CompletedDateTime;
                salesOrder.CustomerPO = salesOrderModel.CustomerPO;
                salesOrder.TaxType =  (byte)salesOrderModel.TaxType;
                salesOrder.PaymentTypeID = salesOrderModel.PaymentTypeID;
                salesOrder.Prepaid = salesOrderModel.Prepaid;
                salesOrder.UpdateCommonFields();
                // Computed from the values just copied, so the conversion below happens on every
                // save of an order that is closed, active and paid, or a transfer out.
                var isCompleted = salesOrder.OrderStatus == (byte)EnumSalesOrderStatus.Closed && salesOrder.Active;
                if (isCompleted && (salesOrder.PaymentTypeID.HasValue || salesOrder.OrderType == (int)EnumSalesOrderType.TransferOut))
                {
                    // For a transfer out this assigns null, because SalesOrderToTransaction builds
                    // no Transaction for transfers. It also changes on-hand quantities and saves
                    // outbound firearm records as it goes.
                    salesOrder.Transaction = SalesOrderToTransaction(salesOrder);
                    // Back order for lines shipped short. Null when every line is fully shipped.
                    var backSalesOrder = CreateBackSalesOrder(salesOrder);
                    if (backSalesOrder != null)
                    {
                        DataServiceUnitOfWork.DataAccessService.Add(backSalesOrder);
                    }
                }

                // Saves the header changes, the new transaction and the back order together,
                // before committed quantities are recalculated from the stored state.
                SaveChanges();

                if (isCompleted && (salesOrder.PaymentTypeID.HasValue || salesOrder.OrderType == (int)EnumSalesOrderType.TransferOut))
                {
                    // Runs after the save, so that the closed state is taken into account when
                    // committed quantities are recalculated.
                    UpdateQtyCommitted(salesOrder);

                    // update last sold date, emails...
                    var context = DataServiceUnitOfWork.DataAccessService.DbContext as TALLARIOEntities;
                    foreach (var sod in salesOrder.SalesOrderDetails)
                    {
                        sod.Product.UpdateLastSoldDate(context);
                    }
                    // The processed email is sent only when the reserved template exists and is
                    // active. A returned sent record is linked to the order, and the second
                    // SaveChanges stores that link.
                    var template = (context != null) ? context.EmailTemplates.FirstOrDefault(x => x.ReservedEmailTemplateID == (int)Axis.Shared.Common.Enums.ReservedEmailTemplateID.SalesOrderProcessed) : null;
                    if (template != null && template.Active)
                    {
                        var sent = ServiceLocator.GetInstance<ISalesOrderProcessedEmail>().SendEmail(salesOrder.SalesOrderID);
                        // this can be null...
                        if (sent != null)
                        {
                            salesOrder.EmailSentID = sent.EmailSentID;
                        }
                    }

                    SaveChanges();
                }
            }
        }

        /// <summary>
        /// Picks a membership for the customer, or null for a null or zero ID. First choice is an
        /// active membership that has started and has not expired, taking the earliest expiration.
        /// Failing that, an active, started one that expired within the last 90 days is taken.
        /// Example: a membership that expired 20 days ago is still used when there is no current
        /// one. A found membership with MembershipID 0 also gives null.
        /// </summary>
        private int? GetDefaultMembershipId(int? customerId)
        {
            if (customerId == null || customerId == 0)
            {
                return null;
            }

            var memberships = ((TALLARIOEntities)DataServiceUnitOfWork.DataAccessService.DbContext)
                .MembershipMembers.Where(mm => mm.CustomerID == customerId)
                .ToList();
            var membership = memberships.OrderBy(mm => mm.Expiration).FirstOrDefault(mm =>
                mm.Active && mm.StartDate <= DateTime.Now.Date && mm.Expiration > DateTime.Now.Date);
            if (membership == null)
            {
                membership = memberships.OrderBy(mm => mm.Expiration).FirstOrDefault(mm =>
                mm.Active && mm.StartDate <= DateTime.Now.Date && mm.Expiration > DateTime.Now.Date.AddDays(-90));
            }

            return membership != null && membership.MembershipID != 0 ? membership.MembershipID : (int?)null;
        }

        /// <summary>
        /// Builds the point-of-sale Transaction for a completed order and returns it unsaved.
        /// Transfers out get no Transaction and return null, yet their firearms still get outbound
        /// records. For each extended detail line, on-hand stock is adjusted once, then each
        /// shipped unit becomes a firearm disposition, a product purchase, or for negative
        /// quantities a product return. The total of line amounts, taxes, order tax and shipping
        /// becomes one payment detail. A house account payment also charges the bill-to account.
        /// </summary>
        private Transaction SalesOrderToTransaction(SalesOrder salesOrder)
        {
            Customer shipTo = null;
            Customer billTo = null;
            if (salesOrder.ShipToCustomerID != null)
            {
                shipTo = ResolveDataService<ICustomerAdminDataService>().GetCustomerById(salesOrder.ShipToCustomerID.Value);
            }
            if (salesOrder.BillToCustomerID != null)
            {
                billTo = ResolveDataService<ICustomerAdminDataService>().GetCustomerById(salesOrder.BillToCustomerID.Value);
            }
			// The nullable casts compare the stored byte with the enum value as integers. Every
			// tax type other than TaxExempt counts as taxable.
			bool isTaxable = (int?)salesOrder.TaxType != (int?)EnumSalesOrderTaxType.TaxExempt;

            var trx = default(Transaction);

            // For TransferOut, trx stays null. Every later use of trx sits behind a transfer-out
            // check, except the firearm link, which is then null.
            if (salesOrder.OrderType != (int)EnumSalesOrderType.TransferOut)
            {
                trx = new Transaction
                {
                    CompanyID = CompanyId,
                    StoreID = StoreId,
                    TransTimeStamp = DateTime.Now,
                    CustomerID = salesOrder.BillToCustomerID ?? default(int),
                    EmployeeID = salesOrder.UpdateUserID,
                    MembershipID = salesOrder.MembershipID,
                    DrawerAssignment = null, //no clerk at this point, they'll have already paid..
                    TransactionStatus = "C",
                    Taxable = isTaxable,
                    TaxExemptCategoryID = isTaxable ? (int?)null : (billTo != null ? (billTo.TaxExemptCategoryID ?? 0) : 0),
                    TransactionType = salesOrder.OrderType == (int)EnumSalesOrderType.ManualOrder // clerk/cash order as transaction type for sales & cash audit reporting
                        ? (byte) 1
                        : (byte) 2,
                    Active = true
                };
                trx.UpdateCommonFields();
			}

            var salesOrderDetails = GetSalesOrderDetailsExtended(salesOrder.SalesOrderID);

            var totalPayments = 0M;

            foreach (var salesOrderDetail in salesOrderDetails)
            {
                var serialNonFirearms = GetSalesOrderDetailSerializedNonFirearms(salesOrderDetail.SalesOrderDetailID);
                var firearms = GetSalesOrderDetailFirearms(salesOrderDetail.SalesOrderDetailID);
                // Index of the last serial assigned to this line, or -1 when there are none.
                // Purchases for units past this index get an empty serial number.
                var max = serialNonFirearms.Count - 1;

                // Stock is adjusted once for the whole shipped quantity, before the per-unit loop.
                // A negative quantity, as on a return, adds stock back.
                AdjustQtyValueOnHand(salesOrderDetail);

                // Math.Abs makes return lines with negative quantities loop once per returned
                // unit. A zero quantity runs no iteration, so the divisions by QtyShipped below
                // never see zero.
                for (var i = 0; i < Math.Abs(salesOrderDetail.QtyShipped); i++)
                {
                    if (firearms.Any())
                    {
                        // The i-th unit is paired with the i-th firearm assigned to the line, so
                        // the line needs one assigned firearm per shipped unit.
                        var fearm = firearms[i];
                        if (fearm != null && fearm.InventoryNumber != null)
                        {
                            var outboundFirearm = CreateOutboundFirearm(salesOrder, salesOrderDetail, fearm.InventoryNumber.Value, shipTo, trx);
                            var context = DataServiceUnitOfWork.DataAccessService.DbContext as TALLARIOEntities;
                            // Consignment is updated, and the context saved at once, so each
                            // outbound firearm is stored before the surrounding Transaction is
                            // saved.
                            FirearmHelpers.UpdateConsignment(outboundFirearm, outboundFirearm.FirearmTransaction, context);
                            context.SaveChanges();

                            if (salesOrder.OrderType != (int)EnumSalesOrderType.TransferOut)
                            {
                                var transactionDetail = new TransactionDetail
                                {
                                    OutboundFirearm = outboundFirearm,
                                    Transaction = trx,
                                    EmployeeID = salesOrder.EmployeeID,
                                    Active = true
                                };
                                transactionDetail.SetCommonFields();
                                trx.TransactionDetails.Add(transactionDetail);
                            }
                        }
                    }
                    else if (salesOrder.OrderType != (int)EnumSalesOrderType.TransferOut)
                    {
                        if (salesOrderDetail.QtyShipped > 0) // since no transfers, if its positive it's a sale
                        {
                            var productPurchase = new ProductPurchase
                            {
                                ProductID = salesOrderDetail.ProductID ?? default(long),
                                DiscountDetailID = salesOrderDetail.DiscountDetailID,
                                RegularPrice = salesOrderDetail.RegularPrice,
                                PriceCharged = salesOrderDetail.PriceCharged,
                                COGSAmount = salesOrderDetail.COGSAmount,
                                DiscountReason = salesOrderDetail.DiscountReason,
                                Active = true,
                                ProductPurchaseTaxes =
                                    salesOrderDetail.SalesOrderDetailTaxes.Select(tax =>
                                    new ProductPurchaseTax
                                    {
                                        CompanyID = CompanyId,
                                        StoreID = StoreId,
                                        TaxRateID = tax.TaxRateID,
                                        TaxAmount = tax.TaxAmount / salesOrderDetail.QtyShipped
                                    }).ToList(),
                                SerialNumber =
                                    max >= 0 && i <= max
                                        ? serialNonFirearms[i].SerialTrack.SerialNumber
                                        : string.Empty, // multi serialized items (as well as exp. date)
                                ProductKitDetails = salesOrderDetail.ProductKitDetails
                                    .Select(pkd => new ProductKitDetail()
                                    {
                                        ProductID = pkd.ProductID,
                                        RegularPrice = pkd.RegularPrice,
                                        PriceCharged = pkd.PriceCharged,
                                        DiscountDetailID = pkd.DiscountDetailID,
                                        COGSAmount = pkd.COGSAmount,
                                        DiscountReason = pkd.DiscountReason,
                                        ProductKitDetailTaxes = pkd.ProductKitDetailTaxes
                                            .Select(pkdt =>
                                            new ProductKitDetailTax()
                                            {
                                                CompanyID = pkdt.CompanyID,
                                                StoreID = pkdt.StoreID,
                                                TaxRateID = pkdt.TaxRateID,
                                                TaxAmount = pkdt.TaxAmount
                                            }).ToList()
                                    }).ToList()
                            };
                            productPurchase.ProductKitDetails.Foreach(HelperFunctions.SetCommonFields); 
                            productPurchase.SetCommonFields();

                            var transactionDetail = new TransactionDetail
                            {
                                ProductPurchase = productPurchase,
                                EmployeeID = salesOrder.EmployeeID,
                                Active = true
                            };
                            transactionDetail.SetCommonFields();

                            trx.TransactionDetails.Add(transactionDetail);
                        }
                        else
                        {
                            // Reached for negative shipped quantities. PaymentTypeID.Value needs a
                            // payment type, which SaveSalesOrder ensures for non-transfer orders
                            // before calling this. Example: line tax -3.00 over QtyShipped -3
                            // gives 1.00 per return.
                            var productReturn = new ProductReturn
                            {
                                ProductID = salesOrderDetail.ProductID.Value,
                                ReturnAmount = salesOrderDetail.PriceCharged,
                                COGSAmount = salesOrderDetail.COGSAmount,
                                ReturnPaymentTypeID = salesOrder.PaymentTypeID.Value,
                                Active = true,
                                ProductReturnTaxes =
                                    salesOrderDetail.SalesOrderDetailTaxes.Select(tax =>
                                        new ProductReturnTax
                                        {
                                            CompanyID = CompanyId,
                                            StoreID = StoreId,
                                            TaxRateID = tax.TaxRateID,
                                            TaxAmount = tax.TaxAmount/salesOrderDetail.QtyShipped
                                        }).ToList(),
                                ProductKitDetails = salesOrderDetail.ProductKitDetails
                                   .Select(pkd => new ProductKitDetail()
                                   {
                                       ProductID = pkd.ProductID,
                                       RegularPrice = pkd.RegularPrice,
                                       PriceCharged = pkd.PriceCharged,
                                       COGSAmount = pkd.COGSAmount,
                                       DiscountReason = pkd.DiscountReason,
                                       ProductKitDetailTaxes = pkd.ProductKitDetailTaxes
                                           .Select(pkdt =>
                                           new ProductKitDetailTax()
                                           {
                                               CompanyID = pkdt.CompanyID,
                                               StoreID = pkdt.StoreID,
                                               TaxRateID = pkdt.TaxRateID,
                                               TaxAmount = pkdt.TaxAmount
                                           }).ToList()
                                   }).ToList()
                            };
                            productReturn.ProductKitDetails.Foreach(HelperFunctions.SetCommonFields);
                            productReturn.SetCommonFields();

                            var transactionDetail = new TransactionDetail
                            {
                                ProductReturn = productReturn,
                                EmployeeID =
                                    salesOrder.EmployeeID, // we don't have to return at the place they pay now...
                                Active = true
                            };
                            transactionDetail.SetCommonFields();

                            trx.TransactionDetails.Add(transactionDetail);
                        }

                    }
                }

			    // Adds the signed line amount plus its taxes to the payment total. Example: 2 ×
			    // 25.00 + 4.00 gives 54.00, and a return of -1 × 25.00 with -2.00 tax gives
			    // -27.00.
			    totalPayments +=  (decimal)salesOrderDetail.QtyShipped * salesOrderDetail.PriceCharged 
					+ salesOrderDetail.SalesOrderDetailTaxes.Sum(s => s.TaxAmount);
            }

            // Order-level TotalTax is added on top of the summed line taxes.
            if (salesOrder.TotalTax.HasValue) totalPayments += salesOrder.TotalTax.Value;
            
            // Any non-zero shipping cost goes into the total. The freight line is added only when
            // a freight product exists and the order is not a transfer. A positive cost becomes a
            // purchase, and a negative one a return of its absolute value.
            if (salesOrder.ShippingCost != null)
            {
                if (salesOrder.ShippingCost != 0)
                {
                    totalPayments += salesOrder.ShippingCost.Value;
                    var freightProduct = ResolveBusinessService<IProductBusinessService>(true).GetFreightProduct();
                    if (freightProduct != null)
                    {
                        if (salesOrder.OrderType != (int)EnumSalesOrderType.TransferOut)
                        {
                            if (salesOrder.ShippingCost > 0)
                            {
                                var transactionDetail = new TransactionDetail
                                {
                                    ProductPurchase = new ProductPurchase
                                    {
                                        ProductID = freightProduct.ProductID,
                                        RegularPrice = salesOrder.ShippingCost.Value,
                                        PriceCharged = salesOrder.ShippingCost.Value,
                                        Active = true,
                                    },
                                    EmployeeID = salesOrder.EmployeeID,
                                    Active = true
                                };
                                transactionDetail.ProductPurchase.SetCommonFields();
                                transactionDetail.SetCommonFields();
                                trx.TransactionDetails.Add(transactionDetail);
                            }
                            else
                            {
                                var transactionDetail = new TransactionDetail
                                {
                                    ProductReturn = new ProductReturn
                                    {
                                        ProductID = freightProduct.ProductID,
                                        ReturnAmount = Math.Abs(salesOrder.ShippingCost.Value),
                                        ReturnPaymentTypeID = salesOrder.PaymentTypeID.Value,
                                        Active = true,
                                    },
                                    EmployeeID =
                                        salesOrder.EmployeeID, // we don't have to return at the place they pay now...
                                    Active = true
                                };
                                transactionDetail.ProductReturn.SetCommonFields();
                                transactionDetail.SetCommonFields();
                                trx.TransactionDetails.Add(transactionDetail);
                            }
                        }
                    }
                }
            }

            // process the payment information...
            if (totalPayments != 0
                && salesOrder.OrderType != (int)EnumSalesOrderType.TransferOut) // no payments for transfers
            {
                var transactionPaymentDetail = new TransactionPaymentDetail
                {
                    CompanyID = CompanyId,
                    StoreID = StoreId,
                    TransactionDateTime = DateTime.Now,
                    PaymentTypeID = salesOrder.PaymentTypeID.Value,
                    PaymentAmount = Math.Abs(totalPayments),
                    Active = true,
                    TransactionType =
                        totalPayments > 0 ? TransactionTypeEnum.Sale.ToString() : TransactionTypeEnum.Return.ToString(),
                    TransactionID = trx.TransactionID
                };
                // On a house account the signed total is added to the balance of the first active
                // account of the transaction's customer. A sale of 54.00 raises it by 54.00, and a
                // return of -27.00 lowers it by 27.00. First throws if no such account exists.
                if (billTo != null && salesOrder.PaymentTypeID == (int)SalesOrderEnums.EnumPaymentType.House)
                {
                    var account = billTo.Accounts.First(a => a.CustomerID == trx.CustomerID && a.Active);
                    account.CurrentBalance += totalPayments;
                    account.Active = true;
                    account.SetCommonFields();
		            var accountCharge = new AccountCharge()
		            {
                        Transaction = trx,
                        ChargeAmount = totalPayments,
                        AccountID = account.AccountID,
                        Active = true
		            };
                    accountCharge.SetCommonFields();
                    trx.AccountCharges.Add(accountCharge);
                }

                transactionPaymentDetail.SetCommonFields();

                trx.TransactionPaymentDetails.Add(transactionPaymentDetail);
            }

            return trx;
        }

        /// <summary>
        /// Records one firearm leaving inventory. It sets the inventory status to "O" and creates a
        /// firearm transaction: type OUTT for a transfer out, otherwise OUT. The disposition
        /// address comes from the order's ship-to fields, plus identity fields from the ship-to
        /// customer when one is given. Price and cost of goods come from the line, cost from the
        /// first active inbound record, and taxes copy the line's full tax amounts without dividing
        /// per unit. The record is added to the unit of work and returned.
        /// </summary>
        private OutboundFirearm CreateOutboundFirearm(SalesOrder salesOrder, SalesOrderDetail salesOrderDetail,
            int inventoryNumber, Customer shipToCustomer, Transaction trx = null)
        {
            var firearmInventory = DataServiceUnitOfWork.DataAccessService.GetById<FirearmInventory>(inventoryNumber);
            firearmInventory.Status = "O";
            firearmInventory.UpdateCommonFields();

            var inbound = firearmInventory.InboundFirearms.FirstOrDefault(i=>i.Active);
            // Uses the completion time or now. EmployeeID.Value requires the order to have an
            // employee. The customer is the ship-to customer, or else the order customer.
            var firearmTransaction = new FirearmTransaction()
            {
                TransactionDate = salesOrder.CompletedDateTime ?? DateTime.Now,
                TransactionType = (salesOrder.OrderType == (int)EnumSalesOrderType.TransferOut) ? FirearmTransaction.TranType.OUTT.ToString() : FirearmTransaction.TranType.OUT.ToString(),
                EmployeeID = salesOrder.EmployeeID.Value,
                TransactionStatus = (salesOrder.OrderType != (int)EnumSalesOrderType.TransferOut) ? "S" : "",
                CustomerID = salesOrder.ShipToCustomerID ?? salesOrder.CustomerID,
                TransferVendorID = salesOrder.ShipToTransferAgentID,
                Transaction = trx
            };

            firearmTransaction.SetCommonFields();

            var dispositionAddress = new DispositionAddress()
            {
                FirstName = salesOrder.ShipToFirstName,
                MiddleName = salesOrder.ShipToMiddleName,
                LastName = salesOrder.ShipToLastName,
                VendorName = salesOrder.ShipToTransferAgent,
                ADDRESS = salesOrder.ShipToAddr1,
                CITY = salesOrder.ShipToAddrCity,
                STATE = salesOrder.ShipToAddrState,
                ZIP = salesOrder.ShipToAddrZip,
                Country = salesOrder.ShipToAddrCountry,
                PHONE = salesOrder.ShipToPhoneNumber,
                FFL = salesOrder.ShipToFFL
            };

            dispositionAddress.SetCommonFields();
            if (shipToCustomer != null)
            {
                dispositionAddress.Prefix = shipToCustomer.Prefix;
                dispositionAddress.Suffix = shipToCustomer.Suffix;
                dispositionAddress.DateOfBirth = shipToCustomer.DateOfBirth;
                dispositionAddress.PrimaryIDNumber = shipToCustomer.PrimaryIDNumber;
                dispositionAddress.PrimaryIDSource = shipToCustomer.PrimaryIDSource;
                dispositionAddress.PrimaryIDExpiration = shipToCustomer.PrimaryIDExpiration;
                dispositionAddress.SecondaryIDNumber = shipToCustomer.SecondaryIDNumber;
                dispositionAddress.SecondaryIDSource = shipToCustomer.SecondaryIDSource;
                dispositionAddress.SecondaryIDExpiration = shipToCustomer.SecondaryIDExpiration;
                dispositionAddress.TertiaryIDNumber = shipToCustomer.TertiaryIDNumber;
                dispositionAddress.TertiaryIDSource = shipToCustomer.TertiaryIDSource;
                dispositionAddress.TertiaryIDExpiration = shipToCustomer.TertiaryIDExpiration;
            }

            var outboundFirearm = new OutboundFirearm()
            {
                Price = salesOrderDetail.PriceCharged,
                COGSAmount = salesOrderDetail.COGSAmount,
                FirearmInventory = firearmInventory,
                DispositionDate = salesOrder.CompletedDateTime,
                FirearmTransaction = firearmTransaction,
                DispositionAddress = dispositionAddress,
                OutboundFirearmTaxes = salesOrderDetail.SalesOrderDetailTaxes.Select(tax =>
                    new OutboundFirearmTax
                    {
                        CompanyID = CompanyId,
                        StoreID = StoreId,
                        TaxRateID = tax.TaxRateID,
                        TaxAmount = tax.TaxAmount
                    }).ToList()
            };

            // Without an active inbound record the outbound cost stays unset.
            if (inbound != null)
            {
                outboundFirearm.Cost = inbound.Cost;
            }

            outboundFirearm.SetCommonFields();

            DataServiceUnitOfWork.DataAccessService.Add(outboundFirearm);
            return outboundFirearm;
        }

        #region Web Order

        /// <summary>
        /// Adjusts on-hand stock for one shipped line. A kit adjusts each kit row's product by the
        /// line's full quantity and not the kit product itself. Since each kit row is one unit of a
        /// component, a component with two rows on a line shipping 4 is reduced by 8.
        /// </summary>
        private void AdjustQtyValueOnHand(SalesOrderDetail salesOrderDetail)
        {
            var product = salesOrderDetail.Product;
            var qty = salesOrderDetail.QtyShipped;
            if (product.IsProductKit)
            {
                foreach (var kitDetail in salesOrderDetail.ProductKitDetails)
                {
                    AdjustQtyValueOnHand(kitDetail.Product, qty);
                }
            }
            else
            {
                AdjustQtyValueOnHand(product, qty);
            }
        }

        /// <summary>
        /// A case product is converted to its unit product through the active CaseQuantity whose
        /// CaseUPC equals the product's UPC. Example: 2 cases of 12 reduce the unit product by 24.
        /// The case product itself is not adjusted, and with no mapping or no unit product nothing
        /// changes.
        /// </summary>
        private void AdjustQtyValueOnHand(Product product, int quantity)
        {
            if (product.IsCase)
            {
                var caseQuantity =
                    DataServiceUnitOfWork.DataAccessService.All<CaseQuantity>()
                        .FirstOrDefault(cq => cq.Active && cq.CaseUPC == product.ProductUPC);
                if (caseQuantity == null)
                    return;

                var unitProduct =
                    DataServiceUnitOfWork.DataAccessService.All<Product>()
                        .FirstOrDefault(p => p.ProductUPC == caseQuantity.UnitUPC);
                if (unitProduct != null)
                    AdjustProductQtyValueOnHand(unitProduct, quantity*caseQuantity.UnitQuantity);
            }
            else
            {
                AdjustProductQtyValueOnHand(product, quantity);
            }
        }

        /// <summary>
        /// Products that are not stock items are left alone. Subtracting a negative quantity
        /// increases PhysicalQoH.
        /// </summary>
        private static void AdjustProductQtyValueOnHand(Product product, int quantity)
        {
            if (!product.IsStockItem)
            {
                return;
            }
            product.PhysicalQoH -= quantity;
            product.UpdateCommonFields();
        }

        /// <summary>
        /// Points every active serial on the order at the new customer. A null customer is replaced
        /// by the anonymous customer when one exists, and otherwise stays null.
        /// </summary>
        private void AdjustSerialTrackCustomer(SalesOrder salesOrder, int? customerId)
        {
            if (customerId == null)
            {
                var anonymousCustomer = ResolveDataService<ICustomerAdminDataService>().GetAnonymousCustomer();
                if (anonymousCustomer != null)
                {
                    customerId = anonymousCustomer.CustomerID;
                }
            }

            var serialTracks =
                salesOrder.SalesOrderDetails.SelectMany(
                    sod => sod.SalesOrderDetailSerials.Where(sods => sods.Active && sods.SerialTrack != null));
            foreach (var serialTrack in serialTracks)
            {
                serialTrack.SerialTrack.CustomerID = customerId;
                serialTrack.SerialTrack.UpdateCommonFields();
            }
        }

        // This logic my change depending on consignment agreement changes for now set consigned noncustomer purchases to sold when they are paid.
        private static void AdjustSerialTrackDateOut(SalesOrder salesOrder, DateTime? completedDateTime)
        {
            // Only active serial links that have a SerialTrack are changed.
            var serialTracks =
                salesOrder.SalesOrderDetails.SelectMany(
                    sod => sod.SalesOrderDetailSerials.Where(sods => sods.Active && sods.SerialTrack != null));
            foreach (var serialTrack in serialTracks)
            {
                serialTrack.SerialTrack.DateOut = completedDateTime;
                serialTrack.SerialTrack.UpdateCommonFields();
            }
        }

        /// <summary>
        /// Copies the model through UpdateEntity and saves. None of the serial, discount,
        /// transaction or back order steps of SaveSalesOrder run here.
        /// </summary>
        public void UpdateSalesOrder(SalesOrderModel salesOrderModel)
        {
            var salesOrder = DataServiceUnitOfWork.DataAccessService.GetById<SalesOrder>(salesOrderModel.Id);
            salesOrder.UpdateEntity(salesOrderModel);

            salesOrder.UpdateCommonFields();
            SaveChanges();
        }

        /// <summary>
        /// CreateBackSalesOrder calls the same data service check with 0 as the current order ID.
        /// </summary>
        public bool IsSONumberDuplicate(string salesOrderNumber, long currentSalesOrderId)
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<ISalesOrderDataService>().IsSONumberDuplicate(salesOrderNumber, currentSalesOrderId);
            }
        }

        /// <summary>
        /// Returns null when no order has that ID.
        /// </summary>
        public SalesOrderModel GetSalesOrder(long salesOrderId)
        {
            return DataServiceUnitOfWork.DataAccessService.GetById<SalesOrder>(salesOrderId)?.ConvertToModel();
        }

        /// <summary>
        /// Materializes the query before converting, so that ConvertToModel runs in memory instead
        /// of inside the LINQ to Entities query.
        /// </summary>
        public List<SalesOrderModel> GetSalesOrders(SalesOrderRequest request)
        {
            using (ServiceDataAccessHandle)
            {
                return
                    ResolveDataService<ISalesOrderDataService>()
                        .GetSalesOrders(request)
                        .ToList().Select(so => so.ConvertToModel()).ToList();
            }
        }

        /// <summary>
        /// Creates an unsaved back order for lines shipped short, or returns null when none are.
        /// The header comes from CreateBackOrder, the number from FindNextOrderNumber until the
        /// data service reports it unused, and the tax types and line taxes are copied. Each line
        /// carries the remaining quantity. Example: 10 ordered and 6 shipped gives 4 ordered, and 4
        /// shipped unless the item is a UPC serial item, which starts at 0.
        /// </summary>
        private SalesOrder CreateBackSalesOrder(SalesOrder salesOrder)
        {
            var orderDetails = GetBackOrderDetails(salesOrder.SalesOrderID);
            if (!orderDetails.Any())
            {
                return null; // all shipped
            }

            var backOrder = salesOrder.CreateBackOrder();

            // the new sales order number's last 4 digits will have 0# appended to the end of the order number typical sales order 558126... 044-0
            var number = FindNextOrderNumber(salesOrder.SalesOrderNumber, salesOrder);

            // find an order number that is unique for any store; we can increment by 9, this should be more than enough...
            while (ResolveDataService<ISalesOrderDataService>().IsSONumberDuplicate(number, 0))
            {
                number = FindNextOrderNumber(number, salesOrder);
            }
            backOrder.SalesOrderNumber = number;
            backOrder.SetCommonFields();

            var taxRates = ResolveDataService<ISalesOrderDataService>().GetSalesOrderTaxTypes(salesOrder.SalesOrderID);
            var taxTypes = taxRates.ToList();
            backOrder.SalesOrderTaxTypes =
                taxTypes.Select(taxType =>
                new SalesOrderTaxType
                {
                    TaxTypeID = taxType.TaxTypeID
                }).ToList();
            backOrder.SalesOrderTaxTypes.Foreach(HelperFunctions.SetCommonFields);

            // only add the back order details that were not filled
            backOrder.SalesOrderDetails = orderDetails.Select(d =>
                new SalesOrderDetail
                {
                    ProductID = d.ProductID,
                    PriceCharged = d.PriceCharged,
                    RegularPrice = d.PriceCharged, // regular price scenario in back order has gone negative...
                    COGSAmount = d.COGSAmount,
                    QtyOrdered = d.QtyOrdered - d.QtyShipped,
                    QtyShipped = d.IsUPCSerialItem ? 0 : d.QtyOrdered - d.QtyShipped, // can't predict how much of the order is being backed up...
                    DiscountReason = d.DiscountReason,
                    SalesOrderDetailTaxes = d.SalesOrderDetailTaxes.Select(tax =>
                        new SalesOrderDetailTax
                        {
                            CompanyID = CompanyId,
                            StoreID = StoreId,
                            TaxRateID = tax.TaxRateID,
                            TaxAmount = tax.TaxAmount
                        }).ToList(),
                    ProductKitDetails = d.ProductKitDetails
                        .Select(pkd => new ProductKitDetail()
                        {
                            ProductID = pkd.ProductID,
                            RegularPrice = pkd.RegularPrice,
                            PriceCharged = pkd.PriceCharged,
                            COGSAmount = pkd.COGSAmount,
                            DiscountReason = pkd.DiscountReason,
                            ProductKitDetailTaxes = pkd.ProductKitDetailTaxes
                                .Select(pkdt =>
                                new ProductKitDetailTax()
                                {
                                    CompanyID = pkdt.CompanyID,
                                    StoreID = pkdt.StoreID,
                                    TaxRateID = pkdt.TaxRateID,
                                    TaxAmount = pkdt.TaxAmount
                                }).ToList()
                        }).ToList()
                }).ToList();
            backOrder.SalesOrderDetails.Foreach(HelperFunctions.SetCommonFields);
            backOrder.SalesOrderDetails.Foreach(x => x.ProductKitDetails.Foreach(HelperFunctions.SetCommonFields));

            return backOrder;
        }

        /// <summary>
        /// Produces the next back order number. When the text after the last dash is an integer
        /// from 0 to 8, it is incremented. Otherwise "-1" is appended while the number is at most
        /// 23 characters long. Longer numbers restart from the order's generated number. Examples:
        /// 160920-074-3 becomes 160920-074-4, 160920-074-9 becomes 160920-074-9-1, and ABC becomes
        /// ABC-1.
        /// </summary>
        private static string FindNextOrderNumber(string orderNumber, SalesOrder salesOrder)
        {
            var index = orderNumber.LastIndexOf("-", StringComparison.Ordinal);
            if (index >= 0) // in not found, we will create something that has never been used before
            {
                index++;

                var i = 0;
                var validNextNumber = int.TryParse(orderNumber.Substring(index), out i) && i >= 0 && i < 9;
                if (validNextNumber)
                {
                    i++;
                    return orderNumber.Substring(0, index) + i; //incremented next order number
                }
            }

            // Past 23 characters the order's own date and ID number is used as the new base and
            // stepped once.
            return orderNumber.Length <= 23 // e.g. 160920-074-0
                ? orderNumber + "-1"
                : FindNextOrderNumber(GetFormattedSalesOrderNumber(salesOrder), salesOrder);
        }

        /// <summary>
        /// Deletes through the data service, then reloads the order by ID and recomputes committed
        /// quantities for its products.
        /// </summary>
        public void DeleteSalesOrder(long salesOrderId)
        {
            using (ServiceDataAccessHandle)
            {
                ResolveDataService<ISalesOrderDataService>().DeleteSalesOrder(salesOrderId);

                UpdateQtyCommittedBySalesOrderId(salesOrderId);
            }
        }

        /// <summary>
        /// Lists all tax types within a data access scope.
        /// </summary>
        public List<TaxType> GetAllTaxTypes()
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<ISalesOrderDataService>().GetAllTaxTypes().ToList();
            }
        }

        /// <summary>
        /// Converts to models after ToList, so the conversion runs in memory rather than in the
        /// query.
        /// </summary>
        public List<SalesOrderTaxTypeModel> GetSalesOrderTaxTypes(long salesOrderId)
        {
            using (ServiceDataAccessHandle)
            {
                return
                    ResolveDataService<ISalesOrderDataService>().GetSalesOrderTaxTypes(
                        salesOrderId).ToList().Select(sott => sott.ConvertToModel()).ToList();
            }
        }

        /// <summary>
        /// Converts after ToList, for the same reason as GetSalesOrderTaxTypes.
        /// </summary>
        public List<SalesOrderDetailModel> GetSalesOrderDetails(long salesOrderId)
        {
            using (ServiceDataAccessHandle)
            {
                return
                ResolveDataService<ISalesOrderDataService>().GetSalesOrderDetails(salesOrderId).ToList()
                    .Select(sod => sod.ConvertToModel()).ToList();
            }
        }

        public SalesOrderDetailModel GetSalesOrderDetail(long salesOrderDetailId)
        {
            return DataServiceUnitOfWork.DataAccessService.GetById<SalesOrderDetail>(salesOrderDetailId).ConvertToModel();
        }

        /// <summary>
        /// Used by SalesOrderToTransaction. The result is materialized before the caller loops over
        /// it and loads related data.
        /// </summary>
        private IEnumerable<SalesOrderDetail> GetSalesOrderDetailsExtended(long salesOrderId)
        {
            return ResolveDataService<ISalesOrderDataService>().GetSalesOrderDetailsExtended(salesOrderId).ToList();
        }

        /// <summary>
        /// Lines with negative shipped quantities (returns) are excluded, as are fully shipped
        /// ones. Example: 10 ordered and 6 shipped qualifies, -2 shipped does not.
        /// </summary>
        private List<SalesOrderDetail> GetBackOrderDetails(long salesOrderId)
        {
            return
                ResolveDataService<ISalesOrderDataService>().GetSalesOrderDetailsExtended(salesOrderId)
                    .Where(sod => sod.QtyShipped >= 0 && sod.QtyShipped < sod.QtyOrdered)
                    .ToList();
        }

        public List<ProductKitDetail> GetSalesOrderDetailProductKitDetails(long salesOrderDetailId)
        {
            return
                ResolveDataService<ISalesOrderDataService>().GetSalesOrderDetailProductKitDetails(salesOrderDetailId).ToList();
        }

        /// <summary>
        /// SalesOrderToTransaction pairs these firearms with shipped units by position.
        /// </summary>
        public List<SalesOrderDetailSerialModel> GetSalesOrderDetailFirearms(long salesOrderDetailId)
        {
            return
                ResolveDataService<ISalesOrderDataService>().GetSalesOrderDetailFirearms(salesOrderDetailId).ToList()
                    .Select(sod => sod.ConvertToModel()).ToList();
        }

        /// <summary>
        /// SalesOrderToTransaction takes serial numbers from this list by position.
        /// </summary>
        public List<SalesOrderDetailSerialModel> GetSalesOrderDetailSerializedNonFirearms(long salesOrderDetailId)
        {
            return
                ResolveDataService<ISalesOrderDataService>().GetSalesOrderDetailSerializedNonFirearms(salesOrderDetailId)
                    .ToList().Select(sod => sod.ConvertToModel()).ToList();
        }

        /// <summary>
        /// After deletion the detail is reloaded by ID to find its product for the committed
        /// quantity update.
        /// </summary>
        public void DeleteSingleSalesOrderDetail(long salesOrderDetailId)
        {
            using (ServiceDataAccessHandle)
            {
                ResolveDataService<ISalesOrderDataService>().DeleteSingleSalesOrderDetail(salesOrderDetailId);

                UpdateQtyCommittedBySalesOrderDetailId(salesOrderDetailId);
            }
        }

        /// <summary>
        /// Goes from the serial row to its detail, then to the product, to recompute committed
        /// quantity after the serial is deleted.
        /// </summary>
        public void DeleteSingleSalesOrderDetailSerial(long salesOrderDetailSerialId)
        {
            using (ServiceDataAccessHandle)
            {
                ResolveDataService<ISalesOrderDataService>().DeleteSingleSalesOrderDetailSerial(salesOrderDetailSerialId);

                UpdateQtyCommittedBySalesOrderDetailSerialId(salesOrderDetailSerialId);
            }
        }

        /// <summary>
        /// Saves a single line edit and returns the updated model, or null if the detail does not
        /// exist. A changed price goes through CalculateDiscountForSalesOrderDetail, which can set
        /// an override or membership discount. Taxes are rebuilt when the request asks for it, when
        /// the resulting price changed, or when QtyShipped changed. Committed quantity is
        /// recalculated only when QtyShipped changed, and only after the save.
        /// </summary>
        public SalesOrderDetailModel UpdateSalesOrderDetails(SalesOrderDetailSaveRequestModel salesOrderDetailSaveRequest)
        {
            using (ServiceDataAccessHandle)
            {
                var salesOrderDetail =
                    DataServiceUnitOfWork.DataAccessService.GetById<SalesOrderDetail>(salesOrderDetailSaveRequest.Id);
                if (salesOrderDetail == null)
                {
                    return null;
                }

                var needsTaxUpdate = salesOrderDetailSaveRequest.RecalculateTax;
                // Compared before the shipped quantity is overwritten below.
                var requiresCommittedQtyUpdate = salesOrderDetail.QtyShipped != salesOrderDetailSaveRequest.QtyShipped;
                // either scanner at this point, or another place that isn't repetitive...
                if (salesOrderDetail.PriceCharged != salesOrderDetailSaveRequest.PriceCharged)
                {
                    var discountInfo = CalculateDiscountForSalesOrderDetail(
                        salesOrderDetail,
                        salesOrderDetail.Product,
                        salesOrderDetail.SalesOrder,
                        salesOrderDetail.SalesOrder.BillToCustomer,
                        salesOrderDetailSaveRequest.QtyOrdered,
                        salesOrderDetailSaveRequest.PriceCharged);
                    // Taxes are rebuilt only if the discount logic really changed the price.
                    if (salesOrderDetail.PriceCharged != discountInfo.NewPrice)
                    {
                        needsTaxUpdate = true;
                    }
                    salesOrderDetail.PriceCharged = discountInfo.NewPrice;
                    salesOrderDetail.DiscountReason = discountInfo.DiscountReason;
                    // A membership discount gets a DiscountDetail holding the amount taken off the
                    // regular price. Example: regular 50, new 45 gives 5.
                    if (discountInfo.DiscountReason == AxisConstantLibrary.DiscountConstants.TypeReplacementMembership)
                    {
                        if (discountInfo.MembershipIncentiveID.HasValue || discountInfo.MembershipID.HasValue)
                        {
                            var dd = new DiscountDetail
                            {
                                Amount = salesOrderDetail.RegularPrice - discountInfo.NewPrice,
                                MembershipID = discountInfo.MembershipID,
                                MembershipIncentiveID = discountInfo.MembershipIncentiveID
                            };
                            dd.SetCommonFields();
                            salesOrderDetail.DiscountDetail = dd;
                        }
                    }

                    // Kit rows are repriced to match the new line price and discount.
                    if (salesOrderDetail.Product.IsProductKit)
                    {
                        // update the kit detail prices as well
                        salesOrderDetail.ProductKitDetails.CalculateKitDetailPrices(salesOrderDetail.RegularPrice, salesOrderDetail.PriceCharged, salesOrderDetail.DiscountReason, discountInfo.MembershipIncentiveID, discountInfo.MembershipID);
                    }
                }

                // Serialized lines ignore the requested shipped quantity and count their assigned
                // serials instead.
                salesOrderDetail.QtyShipped = salesOrderDetail.Product.IsSerialNonFireArm || salesOrderDetail.Product.IsFirearm
                    ? CalculateQtyShippedForSalesOrderDetailSerial(salesOrderDetail.SalesOrderDetailID)
                    : salesOrderDetailSaveRequest.QtyShipped;
                salesOrderDetail.QtyOrdered = salesOrderDetailSaveRequest.QtyOrdered;
                // Taxes are rebuilt before the save so that they are stored with the new
                // quantities and price.
                if (needsTaxUpdate || requiresCommittedQtyUpdate)
                {
                    UpdateSalesOrderDetailTaxes(salesOrderDetail);
                }
                salesOrderDetail.SetCommonFields();
                DataServiceUnitOfWork.DataAccessService.SaveChanges();

                if (requiresCommittedQtyUpdate)
                {
                    // Runs after SaveChanges, so the recount sees the stored shipped quantity.
                    UpdateQtyCommitted(salesOrderDetail);
                }
                return salesOrderDetail.ConvertToModel();
            }
        }

        /// <summary>
        /// Removes every tax type of the order within its own data access scope.
        /// </summary>
        public void DeleteAllSalesOrderTaxTypes(long salesOrderId)
        {
            using (ServiceDataAccessHandle)
            {
                ResolveDataService<ISalesOrderDataService>().DeleteAllSalesOrderTaxTypes(salesOrderId);
            }
        }

        public void AddOrUpdateSalesOrderTaxType(long salesOrderId, int taxTypeId)
        {
            using (ServiceDataAccessHandle)
            {
                // Whether an existing row is updated or a new one added is left to the data
                // service.
                ResolveDataService<ISalesOrderDataService>().AddOrUpdateSalesOrderTaxType(salesOrderId, taxTypeId);
            }
        }

        /// <summary>
        /// Adds one unit of a product to an order, as a scanner would, and returns the line. An
        /// existing line for this order, product, company and store gets one more ordered unit. On
        /// manual orders, non-serialized lines also get one more shipped unit and their taxes
        /// rebuilt. Otherwise a new line with quantity 1 is priced, discounted, built out as a kit
        /// if needed, taxed and added. Returns null when a new line is needed but the product does
        /// not exist.
        /// </summary>
        public SalesOrderDetailModel AddOrUpdateSalesOrderDetail(long salesOrderId, long productId)
        {
            using (ServiceDataAccessHandle)
            {
                var salesOrderDetail =
                    DataServiceUnitOfWork.DataAccessService.All<SalesOrderDetail>()
                        .Include(sod => sod.SalesOrder.Customer)
                        .FirstOrDefault(
                            sod =>
                                sod.SalesOrderID == salesOrderId && sod.ProductID == productId &&
                                sod.CompanyID == CompanyId && sod.StoreID == StoreId);

                var salesOrder = DataServiceUnitOfWork.DataAccessService.GetById<SalesOrder>(salesOrderId);
                var product = DataServiceUnitOfWork.DataAccessService.GetById<Product>(productId);

                if (salesOrderDetail != null)
                {
                    if (!salesOrderDetail.Active)
                    {
                        // An inactive line restarts from zero, so a deactivated line that had 3
                        // ordered comes back with 1.
                        salesOrderDetail.QtyOrdered = 0;
                        salesOrderDetail.QtyShipped = 0;
                        salesOrderDetail.Active = true;
                    }
                    salesOrderDetail.QtyOrdered++;
                    // Only manual orders count a scan as shipped. Serialized items ship when their
                    // serials are assigned.
                    if (salesOrder.OrderType == (int)EnumSalesOrderType.ManualOrder
                        && !product.IsFirearm
                        && !product.IsSerialNonFireArm)
                    {
                        salesOrderDetail.QtyShipped++;
                        UpdateSalesOrderDetailTaxes(salesOrderDetail);
                    }
                }
                else
                {
                    if (product == null)
                    {
                        return null;
                    }

                    // if for some reason the product is not active (discontinued) and we are entering it onto a sales order, make the product active...
                    if (!product.Active)
                    {
                        product.Active = true;
                        product.UpdateCommonFields();
                    }

                    salesOrderDetail = new SalesOrderDetail
                    {
                        Active = true,
                        SalesOrderID = salesOrderId,
                        ProductID = productId,
                        PriceCharged = product.Price,
                        RegularPrice = product.Price,
                        COGSAmount = ServiceLocator.GetInstance<IProductBusinessService>().CalculateCostOfGoodsSold(product, 1),
                        QtyOrdered = 1,
                        QtyShipped = (salesOrder.OrderType == (int)EnumSalesOrderType.ManualOrder
                                      && !product.IsFirearm
                                      && !product.IsSerialNonFireArm)
                            ? 1
                            : 0
                    };

                    // With no bill-to customer, ID 0 is passed, and the discount calculation gets
                    // whatever GetById returns for it.
                    var billToCustomer =
                        DataServiceUnitOfWork.DataAccessService.GetById<Customer>(salesOrder.BillToCustomerID ?? 0);
                    // The new price equals the current charged price, so this takes the pricing
                    // path and not the manual override path.
                    var discountInfo = CalculateDiscountForSalesOrderDetail(
                        salesOrderDetail,
                        product,
                        salesOrder,
                        billToCustomer,
                        salesOrderDetail.QtyOrdered,
                        salesOrderDetail.PriceCharged);
                    if (discountInfo != null)
                    {
                        salesOrderDetail.PriceCharged = discountInfo.NewPrice;
                        salesOrderDetail.DiscountReason = discountInfo.DiscountReason;
                        if (discountInfo.DiscountReason == AxisConstantLibrary.DiscountConstants.TypeReplacementMembership)
                        {
                            if (discountInfo.MembershipIncentiveID.HasValue || discountInfo.MembershipID.HasValue)
                            {
                                var dd = new DiscountDetail
                                {
                                    Amount = salesOrderDetail.RegularPrice - discountInfo.NewPrice,
                                    MembershipID = discountInfo.MembershipID,
                                    MembershipIncentiveID = discountInfo.MembershipIncentiveID
                                };
                                dd.SetCommonFields();
                                salesOrderDetail.DiscountDetail = dd;
                            }
                        }
                    }

                    if (product.IsProductKit)
                    {
                        // An invalid kit throws before the line is added or saved.
                        var errorMessage = ServiceLocator.GetInstance<IProductBusinessService>().IsValidKit(product, true);
                        if (!string.IsNullOrEmpty(errorMessage))
                        {
                            throw new Exception(errorMessage);
                        }

                        foreach (var pki in product.ProductKitItems.Where(pki => pki.Active))
                        {
                            for (var i = 0; i < pki.Quantity; i++)
                            {
                                var pkd = new ProductKitDetail
                                {
                                    Product = pki.Product,
                                    RegularPrice = pki.AdjustedRetailPrice,
                                    PriceCharged = pki.AdjustedRetailPrice,
                                    COGSAmount = ServiceLocator.GetInstance<IProductBusinessService>().CalculateCostOfGoodsSold(pki.Product, 1)
                                };
                                pkd.SetCommonFields();

                                salesOrderDetail.ProductKitDetails.Add(pkd);
                            }
                        }
                        // Get CCOGS...
                        salesOrderDetail.COGSAmount =
                            salesOrderDetail.ProductKitDetails.Sum(pkd => pkd.COGSAmount);

                        // Calc the prices of inventory items in the kit
                        salesOrderDetail.ProductKitDetails.CalculateKitDetailPrices(
                            salesOrderDetail.RegularPrice, salesOrderDetail.PriceCharged, salesOrderDetail.DiscountReason, discountInfo?.MembershipIncentiveID, discountInfo?.MembershipID);
                    }

                    // The product is passed in because the new detail only has ProductID set, not
                    // its Product navigation.
                    UpdateSalesOrderDetailTaxes(salesOrderDetail, product);

                    DataServiceUnitOfWork.DataAccessService.Add(salesOrderDetail);
                }

                salesOrderDetail.SetCommonFields();
                DataServiceUnitOfWork.DataAccessService.SaveChanges();

                // Quotes and serialized products do not trigger a committed quantity recount here.
                if (salesOrder.OrderType != (int)EnumSalesOrderType.Quote
                    && !product.IsFirearm
                    && !product.IsSerialNonFireArm)
                {
                    UpdateQtyCommitted(product); // new sod was never "committed"
                }

                return salesOrderDetail.ConvertToModel();
            }
        }

        // public for excel import...
        public DiscountInfo CalculateDiscountForSalesOrderDetail(SalesOrderDetail sod, Product product,
            SalesOrder so, Customer customer, int qty, decimal newPriceCharged)
        {
            // Default result keeps the line's current price and reason. The web and override paths
            // start from it, while the pricing path replaces it.
            var discountInfo = new DiscountInfo {NewPrice = sod.PriceCharged, DiscountReason = sod.DiscountReason};

            if (so.OrderType == (int)EnumSalesOrderType.WebOrder
                || so.OrderType == (int)EnumSalesOrderType.WebOrderUnpaid)
            {
                discountInfo.NewPrice = newPriceCharged;
                discountInfo.DiscountReason = (sod.RegularPrice == newPriceCharged) ? string.Empty : AxisConstantLibrary.DiscountConstants.TypeReplacementWeb;
                return discountInfo;
            }

            // Example: charged 50 with a new price of 45 becomes an override at 45. Charged 50
            // with a new price of 50 and no override reason goes to the pricing engine.
            if (sod.DiscountReason == AxisConstantLibrary.DiscountConstants.TypeReplacementOverride
                || newPriceCharged != sod.PriceCharged) // don't discount if manual override...
            {
                discountInfo.DiscountReason = AxisConstantLibrary.DiscountConstants.TypeReplacementOverride;
                discountInfo.NewPrice = newPriceCharged;
                return discountInfo;
            }
            else
            {
				// do not call GetPreferredVendor on SO load to prevent loads of duplicate entries in 'ProductSerializedVendorInfo' table
                discountInfo = Pricing.GetProductDiscountedPrice(product, customer, null, "", null, 1);
                discountInfo.DiscountReason = FieldCalculations.ReplaceDiscountType(discountInfo.DiscountType);

                // The DiscountDetail amount is measured from the line's regular price.
                if (discountInfo.DiscountReason == AxisConstantLibrary.DiscountConstants.TypeReplacementMembership && (discountInfo.MembershipIncentiveID!=null || discountInfo.MembershipID != null))
                {
                    var dd = new DiscountDetail
                    {
						Amount = sod.RegularPrice - discountInfo.NewPrice,
                        MembershipID = discountInfo.MembershipID,
                        MembershipIncentiveID = discountInfo.MembershipIncentiveID
                    };
                    dd.SetCommonFields();
                    sod.DiscountDetail = dd;
                }

                else if (String.IsNullOrEmpty(discountInfo.DiscountReason) &&
                    sod.DiscountDetailID != null && customer != null)
                {
                    // Only when the pricing engine gives no discount reason, the line has a
                    // DiscountDetailID and a customer is given, the old detail is turned off and
                    // unlinked.
                    sod.DiscountDetail.Active = false;
                    sod.DiscountDetailID = default(int?);
                }
            }

            return discountInfo;
        }

        /// <summary>
        /// Reprices every active line of an order for a new bill-to customer. Each line's reason is
        /// cleared and its prices are reset to the product price, so
        /// CalculateDiscountForSalesOrderDetail sees an unchanged price with no override and takes
        /// the pricing engine path for non-web orders. Kit rows are repriced, and taxes are rebuilt
        /// only where the final price differs from the old one. Example: a 50.00 line with a new 10
        /// percent member price of 45.00 gets new taxes. One SaveChanges covers every line.
        /// </summary>
        public void AdjustDiscounts(long salesOrderId, int billToCustomerId)
        {
            var salesOrderDetails = DataServiceUnitOfWork.DataAccessService.All<SalesOrderDetail>()
                .Include(sod => sod.SalesOrder)
                .Include(sod => sod.ProductKitDetails)
                .Where(sod => sod.SalesOrderID == salesOrderId && sod.Active);
            var billToCustomer = DataServiceUnitOfWork.DataAccessService.GetById<Customer>(billToCustomerId);

            foreach (var sod in salesOrderDetails)
            {
                var oldPrice = sod.PriceCharged;
                sod.DiscountReason = string.Empty;

                // If the product is missing, the line keeps its old prices and the discount is
                // calculated from them.
                var product = DataServiceUnitOfWork.DataAccessService.GetById<Product>(sod.ProductID ?? 0);
                if (product != null)
                {
                    sod.PriceCharged = product.Price;
                    sod.RegularPrice = product.Price;
                }
                
				var discountInfo = CalculateDiscountForSalesOrderDetail(sod, product, sod.SalesOrder, billToCustomer, sod.QtyOrdered, sod.PriceCharged);
                sod.DiscountReason = discountInfo.DiscountReason;
                sod.PriceCharged = discountInfo.NewPrice;
				
                if (sod.Product.IsProductKit)
                {
                    sod.ProductKitDetails.CalculateKitDetailPrices(sod.RegularPrice, sod.PriceCharged, sod.DiscountReason);
                }

                // update sales order detail tax if necessary
                if (sod.PriceCharged != oldPrice)
                {
                    // mainly needed in retaining...
                    UpdateSalesOrderDetailTaxes(sod, product);
                }
            }

            DataServiceUnitOfWork.DataAccessService.SaveChanges();
        }

        /// <summary>
        /// Rebuilds the line's tax rows from scratch. Web orders are skipped, because their tax
        /// comes from the web store. The Default tax type uses the product's rates, and firearms
        /// without rates fall back to the firearm tax rates. AdditionalTaxType uses the order's
        /// rates, and any other type leaves no taxes. A percent rate gives RoundTaxAmount(rate ×
        /// price × quantity), while a flat rate gives rate × quantity. Quotes use QtyOrdered, other
        /// orders QtyShipped. Example: rate value 0.07, price 20.00 and 3 units give 4.20 before
        /// rounding, and a flat 1.50 gives 4.50.
        /// </summary>
        private void UpdateSalesOrderDetailTaxes(SalesOrderDetail salesOrderDetail, Product product = null)
        {
            var salesOrder = DataServiceUnitOfWork.DataAccessService.GetById<SalesOrder>(salesOrderDetail.SalesOrderID);

            var enumSalesOrderType = salesOrder.OrderType.EnumParse<EnumSalesOrderType>();
            if (enumSalesOrderType == EnumSalesOrderType.WebOrder
                || enumSalesOrderType == EnumSalesOrderType.WebOrderUnpaid)// these do not apply to the tax calcs...let Magento do it..
                return;

            var enumSalesOrderTaxType = salesOrder.TaxType.EnumParse<EnumSalesOrderTaxType>();
            if (product == null)
            {
                product = salesOrderDetail.Product;
            }

            // Cleared before the rebuild, so a tax type with no rates leaves the line with no tax
            // rows.
            salesOrderDetail.SalesOrderDetailTaxes.Clear();
            if (product.IsProductKit)
            {
                foreach (var productKitDetail in salesOrderDetail.ProductKitDetails)
                {
                    IList<TaxRate> productTaxRates = null;
                    switch (enumSalesOrderTaxType)
                    {
                        case EnumSalesOrderTaxType.Default:
                            productTaxRates = productKitDetail.Product.ProductTaxRates;
                            break;
                        case EnumSalesOrderTaxType.AdditionalTaxType:
                            productTaxRates = salesOrder.SalesOrderTaxRates;
                            break;
                    }
                    // Each kit row is taxed on its own price times the line quantity, using the
                    // kit row product's rates under Default.
                    productKitDetail.ProductKitDetailTaxes.Clear();
                    if (productTaxRates != null)
                    {
                        productKitDetail.ProductKitDetailTaxes = productTaxRates.Select(
                            tr =>
                                new ProductKitDetailTax
                                {
                                    CompanyID = CompanyId,
                                    StoreID = StoreId,
                                    TaxAmount = tr.TaxType.TaxRateType == (int)AxisConstantLibrary.Enums.TaxRateTypeEnum.Percent
                                        ? (ResolveBusinessService<IProductTaxBusinessService>(true).
                                            RoundTaxAmount(tr.TaxRateValue*productKitDetail.PriceCharged *
                                                           (enumSalesOrderType ==
                                                            EnumSalesOrderType.Quote
                                                               ? salesOrderDetail.QtyOrdered
                                                               : salesOrderDetail.QtyShipped), tr.TaxRateID))
                                        : tr.TaxRateValue *
                                          (enumSalesOrderType == EnumSalesOrderType.Quote
                                              ? salesOrderDetail.QtyOrdered
                                              : salesOrderDetail.QtyShipped),
                                    TaxRateID = tr.TaxRateID
                                }).ToList();
                    }
                }
                // Kit row taxes are summed per TaxRateID into the line taxes. Example: two rows
                // each owing 0.70 at the same rate give one 1.40 line tax.
                salesOrderDetail.SalesOrderDetailTaxes = salesOrderDetail.ProductKitDetails
                    .SelectMany(pkd => pkd.ProductKitDetailTaxes)
                    .GroupBy(pkdt => pkdt.TaxRateID)
                    .Select(
                        tr =>
                            new SalesOrderDetailTax
                            {
                                CompanyID = CompanyId,
                                StoreID = StoreId,
                                TaxRateID = tr.Key,
                                TaxAmount = tr.Sum(pkdt => pkdt.TaxAmount)
                            }).ToList();
            }
            else
            {
                IList<TaxRate> productTaxRates = null;

                switch (enumSalesOrderTaxType)
                {
                    case EnumSalesOrderTaxType.Default:
                        // have to use upsert firearm dialog for firearms...
                        productTaxRates = !product.IsFirearm ? product.ProductTaxRates
                            : (product.ProductTaxRates.Any()
                                ? product.ProductTaxRates
                                : ResolveBusinessService<IFirearmTaxBusinessService>(true).GetFirearmTaxRates());
                        break;
                    case EnumSalesOrderTaxType.AdditionalTaxType:
                        productTaxRates = salesOrder.SalesOrderTaxRates;
                        break;
                }

                // Null rates, as for tax types other than Default and AdditionalTaxType, leave the
                // line with the cleared, empty tax list.
                if (productTaxRates != null)
                {
                    salesOrderDetail.SalesOrderDetailTaxes = productTaxRates.Select(
                        tr =>
                            new SalesOrderDetailTax
                            {
                                CompanyID = CompanyId,
                                StoreID = StoreId,
                                TaxAmount = tr.TaxType.TaxRateType == (int)AxisConstantLibrary.Enums.TaxRateTypeEnum.Percent
                                    ? (ResolveBusinessService<IProductTaxBusinessService>(true).
                                        RoundTaxAmount
                                        (tr.TaxRateValue*salesOrderDetail.PriceCharged *
                                         (enumSalesOrderType == EnumSalesOrderType.Quote
                                             ? salesOrderDetail.QtyOrdered
                                             : salesOrderDetail.QtyShipped), tr.TaxRateID))
                                    : tr.TaxRateValue *
                                      (enumSalesOrderType == EnumSalesOrderType.Quote
                                          ? salesOrderDetail.QtyOrdered
                                          : salesOrderDetail.QtyShipped),
                                TaxRateID = tr.TaxRateID
                            }).ToList();
                }
            }
        }

        /// <summary>
        /// Links a firearm inventory record to the line through the data service.
        /// </summary>
        public void AddOrUpdateSalesOrderDetailSerial(long salesOrderDetailId, int inventoryNumber)
        {
            using (ServiceDataAccessHandle)
            {
                ResolveDataService<ISalesOrderDataService>().AddOrUpdateSalesOrderFirearm(salesOrderDetailId, inventoryNumber);
            }
        }

        /// <summary>
        /// Links a serial track, with an optional customer, to the line through the data service.
        /// </summary>
        public void AddOrUpdateSalesOrderDetailSerialNonFirearm(long salesOrderDetailId, long serialTrackId, int? customerId)
        {
            using (ServiceDataAccessHandle)
            {
                ResolveDataService<ISalesOrderDataService>().AddOrUpdateSalesOrderDetailSerialNonFirearm(salesOrderDetailId, serialTrackId, customerId);
            }
        }

        /// <summary>
        /// Shipped quantity for firearm and serialized lines, as counted by the data service.
        /// UpdateSalesOrderDetails uses it in place of the requested quantity.
        /// </summary>
        public int CalculateQtyShippedForSalesOrderDetailSerial(long salesOrderDetailId)
        {
            return
                ResolveDataService<ISalesOrderDataService>().CalculateQtyShippedForSalesOrderDetailSerial(salesOrderDetailId);
        }

        /// <summary>
        /// Quotes do not commit stock, so they are skipped. For other orders, each line's product
        /// is recounted and saved one at a time.
        /// </summary>
        private void UpdateQtyCommitted(SalesOrder salesOrder)
        {
            if (salesOrder.OrderType == (int)EnumSalesOrderType.Quote)
            {
                return;
            }
            foreach (var salesOrderDetail in salesOrder.SalesOrderDetails)
            {
                UpdateQtyCommitted(salesOrderDetail);
            }
        }

        /// <summary>
        /// Lines without a positive ProductID have no product to recount.
        /// </summary>
        private void UpdateQtyCommitted(SalesOrderDetail detail)
        {
            if ((detail.ProductID ?? 0) <= 0)
                return;
            
            UpdateQtyCommitted(detail.Product);
        }

        /// <summary>
        /// Recomputes one product's committed quantity with
        /// IProductBusinessService.UpdateCommittedQuantity and saves the entity context. A null
        /// product does nothing.
        /// </summary>
        private void UpdateQtyCommitted(Product product)
        {
            var context = DataServiceUnitOfWork.DataAccessService.DbContext as TALLARIOEntities;
            if (product == null)
                return;

            ServiceLocator.GetInstance<IProductBusinessService>().UpdateCommittedQuantity(context, product);
            context.SaveChanges();
        }

        /// <summary>
        /// Finds the product through the detail's ID.
        /// </summary>
        private void UpdateQtyCommittedBySalesOrderDetailId(long salesOrderDetailId)
        {
            var salesOrderDetail = DataServiceUnitOfWork.DataAccessService.GetById<SalesOrderDetail>(salesOrderDetailId);
            UpdateQtyCommitted(salesOrderDetail.Product);
        }

        /// <summary>
        /// Goes from a serial row to its detail, then to the product.
        /// </summary>
        private void UpdateQtyCommittedBySalesOrderDetailSerialId(long salesOrderDetailSerialId)
        {
            var salesOrderDetail = DataServiceUnitOfWork.DataAccessService.GetById<SalesOrderDetailSerial>(salesOrderDetailSerialId);
            UpdateQtyCommittedBySalesOrderDetailId(salesOrderDetail.SalesOrderDetailID);
        }

        /// <summary>
        /// Recounts every product on the order, unless the order is a quote.
        /// </summary>
        private void UpdateQtyCommittedBySalesOrderId(long salesOrderId)
        {
            var salesOrder = DataServiceUnitOfWork.DataAccessService.GetById<SalesOrder>(salesOrderId);
            UpdateQtyCommitted(salesOrder);
        }

        /// <summary>
        /// Marks every active ordinary line of an order as fully shipped, so 5 ordered becomes 5
        /// shipped. Firearm and serialized non-firearm lines are left alone. When no line
        /// qualifies, nothing is saved and committed quantities are not touched. Otherwise the
        /// changes are saved, then the order's products are recounted.
        /// </summary>
        public void FillSalesOrderDetailsShipQtyWithOrderQty(long salesOrderId)
        {
            using (ServiceDataAccessHandle)
            {
                var update = false;
                foreach (var salesOrderDetail in DataServiceUnitOfWork.DataAccessService.All<SalesOrderDetail>().Where(
                    sod => sod.SalesOrderID == salesOrderId && sod.Active && !sod.Product.IsFirearm).ToList())
                {
                    if (salesOrderDetail.Product.IsSerialNonFireArm)
                        continue; // this rule does not apply to serialized non-firearm product types #ShipReqDateBug

                    update = true;
                    salesOrderDetail.QtyShipped = salesOrderDetail.QtyOrdered;
                    salesOrderDetail.UpdateCommonFields();
                }
                if (!update)
                {
                    return;
                }

                DataServiceUnitOfWork.DataAccessService.SaveChanges();
                UpdateQtyCommittedBySalesOrderId(salesOrderId);
            }
        }

        /// <summary>
        /// Clears the lock only when the caller presents the stored lock key. A wrong key or a
        /// missing order leaves everything unchanged.
        /// </summary>
        public void UnlockSalesOrder(SalesOrderLockRequest salesOrderLockRequest)
        {
            using (ServiceDataAccessHandle)
            {
                var salesOrder =
                    DataServiceUnitOfWork.DataAccessService.GetById<SalesOrder>(salesOrderLockRequest.SalesOrderId);
                if (salesOrder != null
                    && salesOrder.LockKey == salesOrderLockRequest.LockKey)
                {
                    salesOrder.LockKey = string.Empty;
                    salesOrder.LockTime = null;
                    salesOrder.LockedBy = string.Empty;
                    DataServiceUnitOfWork.DataAccessService.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Checks and takes the edit lock on an active, open order. An order that is missing,
        /// inactive or not open is Unavailable. An empty key means Available, the caller's own key
        /// means LockedByYou, and a missing or timed-out lock time means LockedExpired. Anything
        /// else is LockedByAnother, which cannot be locked. In the three lockable cases the
        /// caller's key, name and the server time are stored, so LockedByYou also renews the lock
        /// time. NeedToRefresh is set for a newly taken lock unless initialLock is true.
        /// </summary>
        public SalesOrderLockResult LockSalesOrder(SalesOrderLockRequest request, bool initialLock = false)
        {
            var lockResult = new SalesOrderLockResult { NeedToRefresh = false, CanLock = true};
            var so = DataServiceUnitOfWork.DataAccessService.All<SalesOrder>()
                .FirstOrDefault(x => x.SalesOrderID == request.SalesOrderId && x.Active && x.OrderStatus == (byte)EnumSalesOrderStatus.Open);
            if (so == null)
            {
                lockResult.LockedStatus = SalesOrderLockedStatus.Unavailable;
                lockResult.NeedToRefresh = true;
                lockResult.CanLock = false;
                return lockResult;
            }
                
            if (string.IsNullOrEmpty(so.LockKey))
            {
                lockResult.LockedStatus = SalesOrderLockedStatus.Available;
                lockResult.NeedToRefresh = !initialLock;
            }
            else if (so.LockKey == request.LockKey)
            {
                lockResult.LockedStatus = SalesOrderLockedStatus.LockedByYou;
            }
            else if (so.LockTime == null || IsLockTimeExpired(so.LockTime ?? DateTime.Now, request.LockThreshold))
            {
                lockResult.LockedStatus = SalesOrderLockedStatus.LockedExpired;
                lockResult.NeedToRefresh = !initialLock;
            }
            else
            {
                lockResult.LockedStatus = SalesOrderLockedStatus.LockedByAnother;
                lockResult.CanLock = false;
                lockResult.NeedToRefresh = true;
                lockResult.LockedBy = so.LockedBy;
                lockResult.LockTime = so.LockTime;
            }

            if (lockResult.CanLock)
            {
                using (ServiceDataAccessHandle)
                {
                    so.LockKey = request.LockKey;
                    so.LockTime = DataServiceUnitOfWork.DataAccessService.GetCurrentServerDateTime();
                    so.LockedBy = request.LockedBy;
                    DataServiceUnitOfWork.DataAccessService.SaveChanges();
                }
            }
            // Reports the lock holder and lock time as they are after any change above.
            lockResult.LockedBy = so.LockedBy;
            lockResult.LockTime = so.LockTime;
            return lockResult;
        }

        /// <summary>
        /// The lock has expired when lock time plus the time limit is earlier than the database
        /// server time. When no threshold is passed, the company store setting is used. Example:
        /// locked at 10:00 with 15 minutes is expired at 10:16 and still held at 10:14. Both the
        /// stored lock time and this comparison use server time.
        /// </summary>
        private bool IsLockTimeExpired(DateTime lockTime, int? lockThreshold)
        {
            var serverTime = DataServiceUnitOfWork.DataAccessService.GetCurrentServerDateTime();
            return lockTime.AddMinutes(lockThreshold ?? GetSalesOrderLockMinutes()) < serverTime;
        }

        /// <summary>
        /// Default lock time limit in minutes, taken from the company store details.
        /// </summary>
        public int GetSalesOrderLockMinutes()
        {
            return CompanyStoreBusinessService.GetCompanyStoreDetails().SalesOrderLockMinutes;
        }

        #endregion

    }
}
