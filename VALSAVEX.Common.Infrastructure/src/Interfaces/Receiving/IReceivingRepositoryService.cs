/*
 * The receiving screens' data access for one company and store: vendors and their purchase
 * orders, order lines and received items, special-order links, serial tracking, vendor returns and
 * the product lookups by UPC, manufacturer number and item number, all on one shared context that
 * SaveChanges commits.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TALLARIO.DataLayer;
using VALSAVEX.Common.Infrastructure.Interfaces.Firearms;
using VALSAVEX.Common.Infrastructure.Resources;

namespace VALSAVEX.Common.Infrastructure.Interfaces.Receiving
{
    /// <summary>
    /// Being IDisposable, an instance is disposed by whoever holds it once done; the Context
    /// property hands out the TALLARIOEntities instance the methods work on, so changes made
    /// through it directly also go out with SaveChanges.
    /// </summary>
    public interface IReceivingRepositoryService : IDisposable
    {
        int SelectedCompanyId { get; set; }
        int SelectedStoreId { get; set; }
        TALLARIOEntities Context { get; }

        List<PurchaseOrder> GetPOList(Vendor selectedVendor);
        List<PurchaseOrder> GetPOList(Vendor selectedVendor, DateTime periodStart, DateTime periodEnd);
        void UpdateInvoiceDeleteAllowed(List<VendorInvoice> InvoiceList);
        void UpdatePODeleteAllowed(ObservableCollection<PurchaseOrder> poList);
        bool IsInvoiceNumberDuplicatedWithinVendor(VendorInvoice vendorInvoice);
        /// <summary>
        /// searchType says which kind of identifier itemIdentifier is, as a SearchOptions value, so
        /// the same text is matched as a UPC, a manufacturer number, an item number, a vendor
        /// number or a PO number.
        /// </summary>
        string GetUpc(string itemIdentifier, SearchOptions searchType);
        List<ReceivedItem> GetReceivedItemsList(long purchaseOrderID);
        void DeletePO(PurchaseOrder PO);
        List<Vendor> GetVendorList();
        Vendor GetVendorById(int vendorId);
        CaseQuantity GetCaseQuantity(string upc);
        Product GetCaseProductofUnitProduct(Product unitProduct);
        Product GetProductFromUPC(string upc);
        Product GetProductFromID(long ID);
        IEnumerable<long> LinkNewPurchaseOrderToSpecialOrder(List<PurchaseOrder> selectedPOs);
        IEnumerable<long> LinkExistingPurchaseOrderToSpecialOrder(List<PurchaseOrder> selectedPOs);
        bool IsSerialized(Product p);
        bool IsSerializedNonFirearm(string upc);
        bool DoesSerialExist(string serialno);
        void AddSerialTracks(ObservableCollection<SerialTrack> serials);
        /// <summary>
        /// Either date may be null.
        /// </summary>
        List<VendorReturn> GetVendorReturnsList(int vendorID, DateTime? fromDate, DateTime? toDate);
        /// <summary>
        /// The firearms deletion service comes with each call rather than being held by this
        /// service.
        /// </summary>
        void DeleteVendorReturn(VendorReturn vendorReturn, IFirearmDeleteTransaction firearmsRepositoryService);
        void RefreshContext();
        int SaveChanges();
        PurchaseOrderDetail AddNewPOD(string unitUPC, PurchaseOrder selectedPO);
        /// <summary>
        /// Takes the PurchaseOrderDetail that AddNewPOD returns, so a received item is built after
        /// its order line.
        /// </summary>
        ReceivedItem AddNewReceivedItem(PurchaseOrderDetail newpod);
        void RemoveRI(ReceivedItem currentRI);
        void RemoveII(InvoicedItem currentII);
        void SaveReceivedSerialItems(List<ReceivedSerialItem> rsiList);
        string GetProductUPCByManufacturerNumber(string manufacturerNumber);
        string GetProductByItemNumber(string itemNumber);
        PurchaseOrder CreateNewPO(Vendor vendor);
    }
}
