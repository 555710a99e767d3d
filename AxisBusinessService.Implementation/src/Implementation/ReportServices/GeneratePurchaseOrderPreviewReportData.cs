/*
 * Turns a purchase order into a flat list of report rows, one for each active detail line. Each
 * row carries a full copy of the order header, the vendor, the company and, where the order ships
 * to a store, the store, along with that line's product data. GenerateReportData first calls
 * InitializeData, which loads the vendor, company and store records and their preferred address
 * and phone into instance fields. CreateReportLineItem then reads those fields for every row, so
 * InitializeData must run before any row is built. Product, manufacturer and vendor part number
 * are looked up separately for each detail line.
 */
namespace AxisBusinessService.Implementation.ReportServices
{
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Collections.Generic;
    using TALLARIO.DataLayer;
    using AxisDataService.Interfaces.VendorServices;
    using AxisDataService.Interfaces.CompanyStore;
    using AxisDataService.Interfaces.Product;
    using AxisBusinessService.Interfaces.ReportServices;
    using AxisBusinessService.Model.Report;
    using AxisBaseBusinessService.Implementation;
    using AxisDataService.Interfaces.Company;

    [Export (typeof(IGeneratePurchaseOrderPreviewReportData))]    
    [PartCreationPolicy (CreationPolicy.NonShared)]
    public class GeneratePurchaseOrderPreviewReportData : BusinessServiceBase, IGeneratePurchaseOrderPreviewReportData
    {
        /// <summary>
        /// Filled by InitializeData and read by each SetReportLineItem method; they hold the data
        /// of the order currently being reported and are overwritten on the next call.
        /// </summary>
        private PurchaseOrder _purchaseOrder;
        private Vendor _vendor;
        private Address _vendorPreferredAddress;
        private Phone _vendorPreferredPhone;
        private Company _company;
        private Address _companyPreferredAddress;
        private CompanyStore _store;
        private Address _storeAddress;
        private Phone _storePreferredPhone;
        /// <summary>
        /// Order subtotal with a null SubTotal treated as zero, so a null SubTotal prints as
        /// "0.00".
        /// </summary>
        private decimal _poSubTotal;

        #region Interface Implementation Helpers

        IEnumerable<POReportLineItem> IGeneratePurchaseOrderPreviewReportData.GenerateReportData(PurchaseOrder purchaseOrder)
        {
            // Every lookup runs inside this handle; ToList forces the lazy Select to build all
            // rows before the handle is disposed.
            using (var handle = ServiceDataAccessHandle)
            {
                InitializeData(purchaseOrder);

                // Inactive detail lines are skipped, so an order with no active lines yields an
                // empty list, although the vendor, company and store lookups have still run.
                var items = _purchaseOrder.PurchaseOrderDetails
                    .Where(poDetail => poDetail.Active)
                    .Select(poDetail => CreateReportLineItem(poDetail))
                    .ToList();

                return items;
            }
        }

        #endregion

        #region Builder Helpers

        /// <summary>
        /// _purchaseOrder is assigned first because the vendor, company and store loaders all read
        /// it.
        /// </summary>
        private void InitializeData(PurchaseOrder purchaseOrder)
        {
            _purchaseOrder = purchaseOrder;
            _poSubTotal = _purchaseOrder.SubTotal.GetValueOrDefault();
            InitializeVendorInformation();
            InitializeCompanyInformation();
            InitializeCompanyStoreInformation();
        }

        private void InitializeVendorInformation()
        {
            _vendor = DataServiceUnitOfWork.DataAccessService.GetById<Vendor>(_purchaseOrder.VendorID);
            _vendorPreferredAddress = DataServiceUnitOfWork.ResolveDataService<IVendorDataService>().GetPreferredAddress(_vendor);
            _vendorPreferredPhone = DataServiceUnitOfWork.ResolveDataService<IVendorDataService>().GetPreferredPhoneNumber(_vendor);
        }

        private void InitializeCompanyInformation()
        {
            _company = DataServiceUnitOfWork.DataAccessService.GetById<Company>(_purchaseOrder.CompanyID);
            _companyPreferredAddress = DataServiceUnitOfWork.ResolveDataService<ICompanyDataService>().GetPreferredAddress(_company);
        }

        /// <summary>
        /// Store fields are loaded only for ship-to-store orders; otherwise they keep whatever they
        /// held before, which is null on a fresh instance.
        /// </summary>
        private void InitializeCompanyStoreInformation()
        {
            if (_purchaseOrder.IsPurchaseOrderShipToStore)
            {
                _store = DataServiceUnitOfWork.DataAccessService.GetById<CompanyStore>(_purchaseOrder.ShipToStoreID);
                _storeAddress = DataServiceUnitOfWork.ResolveDataService<ICompanyStoreDataService>().GetPreferredAddress(_store);
                _storePreferredPhone = DataServiceUnitOfWork.ResolveDataService<ICompanyStoreDataService>().GetPreferredPhoneNumber(_store);
            }
        }

        /// <summary>
        /// Every row repeats the same header, vendor, company and store values; only the detail
        /// data differs between rows.
        /// </summary>
        private POReportLineItem CreateReportLineItem(PurchaseOrderDetail poDetail)
        {
            var item = new POReportLineItem();
            SetReportLineItemDefaultData(item);
            SetReportLineItemPurchaseOrderInformation(item);
            SetReportLineItemVendorInformation(item);
            SetReportLineItemCompanyInformation(item);
            SetReportLineItemStoreInformation(item);
            SetReportLineItemDetailData(poDetail, item);
            return item;
        }

        /// <summary>
        /// Shipping is always reported as "0.00".
        /// </summary>
        private void SetReportLineItemDefaultData(POReportLineItem item)
        {
            item.ShippingAmount = decimal.Zero.ToString("0.00");
        }

        private void SetReportLineItemPurchaseOrderInformation(POReportLineItem item)
        {
            item.BillToName = _purchaseOrder.BillToName;
            item.BillToAddr1 = _purchaseOrder.BillToAddr1;
            item.BillToAddr2 = _purchaseOrder.BillToAddr2;
            item.BillToCityStateZip = _purchaseOrder.BillToAddrCity;

            // The comma is added only when a city exists: city "Springfield", state "IL" and zip
            // "62701" give "Springfield, IL 62701", while no city gives "IL 62701".
            if (!string.IsNullOrEmpty(item.BillToCityStateZip))
            {
                item.BillToCityStateZip += ", ";
            }
            item.BillToCityStateZip += _purchaseOrder.BillToAddrState + " " + _purchaseOrder.BillToAddrZip;

            item.BillToCountry = _purchaseOrder.BillToAddrCountry;
            item.PONumber = _purchaseOrder.PurchaseOrderNumber;
            item.PODate = _purchaseOrder.PurchaseOrderDate.ToShortDateString();
            item.CancellationDate = _purchaseOrder.CancellationDate.HasValue ? _purchaseOrder.CancellationDate.Value.ToShortDateString() : string.Empty;
            item.ShipDate = _purchaseOrder.ShipDate.ToShortDateString();
            item.ShipVia = _purchaseOrder.ShipVia;
            item.ShippingAccount = _purchaseOrder.ShippingAccount;
            item.Terms = _purchaseOrder.Terms;

            // Total is the same string as SubTotal because shipping is fixed at zero.
            item.SubTotal = _poSubTotal.ToString("0.00");
            item.Total = item.SubTotal;
        }

        private void SetReportLineItemVendorInformation(POReportLineItem item)
        {
            item.VendorName = _vendor.VendorName;

            // Address fields stay unset when the vendor has no preferred address, while the phone
            // falls back to an empty string.
            if (_vendorPreferredAddress != null)
            {
                item.VendorAddr1 = _vendorPreferredAddress.Address1;
                item.VendorAddr2 = _vendorPreferredAddress.Address2;
                item.VendorCityStateZip = _vendorPreferredAddress.CityStateZip;
            }

            item.VendorPhone = _vendorPreferredPhone != null ? _vendorPreferredPhone.PhoneNumber : string.Empty;
        }

        private void SetReportLineItemCompanyInformation(POReportLineItem item)
        {
            item.CompanyName = _company.CompanyName;

            if (_companyPreferredAddress != null)
            {
                item.CompanyAddr1 = _companyPreferredAddress.Address1;
                item.CompanyAddr2 = _companyPreferredAddress.Address2;
                item.CompanyCityStateZip = _companyPreferredAddress.CityStateZip;
            }
        }

        /// <summary>
        /// Checks the same flag as InitializeCompanyStoreInformation, so _store is read only when
        /// this call loaded it.
        /// </summary>
        private void SetReportLineItemStoreInformation(POReportLineItem item)
        {
            if (_purchaseOrder.IsPurchaseOrderShipToStore)
            {
                item.StoreName = _store.StoreName;

                if (_storeAddress != null)
                {
                    item.StoreAddr1 = _storeAddress.Address1;
                    item.StoreAddr2 = _storeAddress.Address2;
                    item.StoreCityStateZip = _storeAddress.CityStateZip;
                }

                item.StorePhone = _storePreferredPhone != null ? _storePreferredPhone.PhoneNumber : string.Empty;
            }
        }

        private void SetReportLineItemDetailData(PurchaseOrderDetail poDetail, POReportLineItem item)
        {
            // Three lookups for each detail line: the product record, its manufacturer attribute,
            // and the product-vendor cross reference for this order's vendor.
            Product purchaseOrderDetailProduct = DataServiceUnitOfWork.DataAccessService.GetById<Product>(poDetail.ProductID);
            var purchaseOrderAttributeRow =
                DataServiceUnitOfWork.ResolveDataService<IProductAttributeDataService>()
                                     .GetManufacturer(poDetail.ProductID);

            var productVendor = DataServiceUnitOfWork.ResolveDataService<IProductVendorDataService>().GetProductVendorCrossReference(
                poDetail.ProductID,
                _vendor.VendorID,
                false);

            item.UPC = poDetail.UPC;
            // Empty string when no cross reference exists for this product and vendor.
            item.VendorPartNumber = productVendor == null ? string.Empty : productVendor.VendorPartNumber;
            item.Manufacturer = purchaseOrderAttributeRow;
            item.ShortDescription = purchaseOrderDetailProduct.ShortDescription;
            item.Quantity = poDetail.QtyOrdered.ToString();
            // Price and extension use two decimals, so a cost of 3.5 becomes "3.50"; quantity uses
            // the default ToString.
            item.Price = poDetail.Cost.ToString("0.00");
            item.Extension = poDetail.OrderedExtension.ToString("0.00");
            item.ItemNumber = purchaseOrderDetailProduct.ItemNmbr;
        }

        #endregion
    }
}
