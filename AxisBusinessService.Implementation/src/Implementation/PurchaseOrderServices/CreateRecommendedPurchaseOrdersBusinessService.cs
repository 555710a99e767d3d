/*
 * Turns a collection of replenishment recommendations into in-memory purchase orders, one per
 * vendor and order type, each holding one detail line per recommendation. GeneratePurchaseOrders
 * and GenerateAxisTestPurchaseOrder run the same steps: they read the current store from settings,
 * keep the recommendations in a field, then walk them. For each recommendation, its order is first
 * found or created in _recommendedPurchaseOrders, and then a detail built from the product record
 * is added to it. Store, address, vendor and product rows are read through DataServiceUnitOfWork,
 * but nothing is added to it or saved here, so the returned orders exist only in memory.
 */
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Model.ProductServices;
using AxisDataService.Interfaces.CompanyStore;
using VALSAVEX.Common.Infrastructure.Resources;
using System.Collections.Generic;
using System.Linq;
using System;
using Axis.Shared.Common.Enums;

namespace AxisBusinessService.Implementation.PurchaseOrderServices
{
    public class CreateRecommendedPurchaseOrdersBusinessService : BusinessServiceBase
    {
        /// <summary>
        /// The accumulator shared by every method; it is created once per instance and never
        /// cleared, so a second Generate call on the same instance returns the first call's orders
        /// plus the new ones.
        /// </summary>
        private RecommendedPurchaseOrders _recommendedPurchaseOrders = new RecommendedPurchaseOrders();

        private int _storeID;
        private int _companyID;
        /// <summary>
        /// Set by the Generate methods just before ProcessRecommendations reads it.
        /// </summary>
        private ICollection<ReplenishmentRecommendation> _replenishmentRecommendations;

        public RecommendedPurchaseOrders GeneratePurchaseOrders(ICollection<ReplenishmentRecommendation> replenishmentRecommendations)
        {
            using (ServiceDataAccessHandle)
            {
                _storeID = ApplicationSettingsHelper.GetStoreId();
                _companyID = ApplicationSettingsHelper.GetCompanyId();
                _replenishmentRecommendations = replenishmentRecommendations;
                ProcessRecommendations();
                return _recommendedPurchaseOrders;
            }
        }

        /// <summary>
        /// Runs the same steps as GeneratePurchaseOrders; whether an order comes out AXIS_TEST or
        /// Generic depends only on each recommendation's RecommendationType, not on which of the
        /// two methods is called.
        /// </summary>
        public RecommendedPurchaseOrders GenerateAxisTestPurchaseOrder(ICollection<ReplenishmentRecommendation> replenishmentRecommendations)
        {
            using (ServiceDataAccessHandle)
            {
                _storeID = ApplicationSettingsHelper.GetStoreId();
                _companyID = ApplicationSettingsHelper.GetCompanyId();
                _replenishmentRecommendations = replenishmentRecommendations;
                ProcessRecommendations();
                return _recommendedPurchaseOrders;
            }
        }

        private void ProcessRecommendations()
        {
            foreach (ReplenishmentRecommendation recommendation in _replenishmentRecommendations)
            {
                ProcessRecommendation(recommendation);
            }
        }

        private void ProcessRecommendation(ReplenishmentRecommendation recommendation)
        {
            // The order must exist before its detail is built, since the detail is added to that
            // order's PurchaseOrderDetails.
            PurchaseOrder purchaseOrder = GetOrCreatePurchaseOrderFromRecommendation(recommendation);
            CreatePurchaseOrderDetail(purchaseOrder, recommendation);
        }

        /// <summary>
        /// Adds one detail built from the recommendation to a caller-supplied order and returns
        /// that same order; the order is not looked up in or added to _recommendedPurchaseOrders.
        /// </summary>
        public PurchaseOrder CreateAxisTestPurchaseOrderDetails(PurchaseOrder po, ReplenishmentRecommendation recommendation)
        {
            PurchaseOrderDetail purchaseOrderDetail = CreateAndPopulatePurchaseOrderDetail(recommendation);
            AddPurchaseOrderDetailToRecommendedOrders(po, purchaseOrderDetail);
            return po;
        }

        /// <summary>
        /// Groups recommendations by vendor and order type: for example, three recommendations for
        /// vendor 7, two Generic and one AXIS_TEST, give two orders, with the Generic one holding
        /// two details. A new order is registered right away so later recommendations find it.
        /// </summary>
        private PurchaseOrder GetOrCreatePurchaseOrderFromRecommendation(ReplenishmentRecommendation recommendation)
        {
            PurchaseOrder purchaseOrder = _recommendedPurchaseOrders.GetPurchaseOrderByRecommendation(recommendation);
            if (purchaseOrder == null)
            {
                purchaseOrder = CreateAndPopulatePurchaseOrder(recommendation);
                _recommendedPurchaseOrders.AddPurchaseOrder(purchaseOrder);
            }
            return purchaseOrder;
        }

        private PurchaseOrder CreateAndPopulatePurchaseOrder(ReplenishmentRecommendation recommendation)
        {
            // Bill-to fields come from the current store's name and its preferred address, while
            // the vendor row supplies the VendorID and the terms.
            CompanyStore store = DataServiceUnitOfWork.DataAccessService.GetById<CompanyStore>(_storeID);
            Address preferredAddress = DataServiceUnitOfWork.ResolveDataService<ICompanyStoreDataService>().GetPreferredAddress(store);
            Vendor vendor = DataServiceUnitOfWork.DataAccessService.GetById<Vendor>(recommendation.VendorID);
            PurchaseOrderType purchaseOrderType = PurchaseOrderTypeConversion.GetPurchaseOrderTypeFromRecommendationType(recommendation.RecommendationType);

            PurchaseOrder newPurchaseOrder = new PurchaseOrder();
            HelperFunctions.SetCommonFields(newPurchaseOrder);
            newPurchaseOrder.EmployeeID = ApplicationSettingsHelper.GetEmployeeId();
            newPurchaseOrder.VendorID = vendor.VendorID;
            newPurchaseOrder.PurchaseOrderDate = DateTime.Now;
            newPurchaseOrder.ShipToStoreID = ApplicationSettingsHelper.GetStoreId();
            newPurchaseOrder.POType = (short)purchaseOrderType;
            // Keeps at most the first 200 characters of the vendor terms; shorter terms are copied
            // whole.
            newPurchaseOrder.Terms = new string(vendor.VendorTerms.Take(200).ToArray());
            newPurchaseOrder.EstimatedShippingAmount = 0.1m;
            newPurchaseOrder.Active = true;
            newPurchaseOrder.ShipDate = DateTime.Now;
            newPurchaseOrder.BillToName = store.StoreName;
            newPurchaseOrder.BillToAddr1 = preferredAddress.Address1;
            newPurchaseOrder.BillToAddr2 = preferredAddress.Address2;
            newPurchaseOrder.BillToAddrCity = preferredAddress.AddressCity;
            newPurchaseOrder.BillToAddrState = preferredAddress.AddressState;
            newPurchaseOrder.BillToAddrZip = preferredAddress.AddressZip;
            newPurchaseOrder.BillToAddrCountry = preferredAddress.AddressCountry;

            return newPurchaseOrder;
        }

        private void CreatePurchaseOrderDetail(PurchaseOrder purchaseOrder, ReplenishmentRecommendation recommendation)
        {
            PurchaseOrderDetail purchaseOrderDetail = CreateAndPopulatePurchaseOrderDetail(recommendation);
            AddPurchaseOrderDetailToRecommendedOrders(purchaseOrder, purchaseOrderDetail);
        }

        private void AddPurchaseOrderDetailToRecommendedOrders(PurchaseOrder purchaseOrder, PurchaseOrderDetail purchaseOrderDetail)
        {
            purchaseOrder.PurchaseOrderDetails.Add(purchaseOrderDetail);
        }

        /// <summary>
        /// Quantity comes from the recommendation and the estimated cost from the product's
        /// LastCost; the detail type uses the same AXIS_TEST-or-Generic mapping as the order, so a
        /// detail's type matches its order's.
        /// </summary>
        private PurchaseOrderDetail CreateAndPopulatePurchaseOrderDetail(ReplenishmentRecommendation replenishmentRecommendation)
        {
            Product product = DataServiceUnitOfWork.DataAccessService.GetById<Product>(replenishmentRecommendation.ProductID);
            PurchaseOrderType purchaseOrderType = PurchaseOrderTypeConversion.GetPurchaseOrderDetailTypeFromRecommendationType(replenishmentRecommendation.RecommendationType);
            
            PurchaseOrderDetail newPurchaseOrderDetail = new PurchaseOrderDetail();
            HelperFunctions.SetCommonFields(newPurchaseOrderDetail);
            newPurchaseOrderDetail.ProductID = product.ProductID;
            newPurchaseOrderDetail.UPC = product.ProductUPC;
            newPurchaseOrderDetail.Description = product.ProductDescription;
            newPurchaseOrderDetail.QtyOrdered = replenishmentRecommendation.RecommendedAmountToOrder;
            newPurchaseOrderDetail.EstimatedCost = product.LastCost;
            newPurchaseOrderDetail.Active = true;
            newPurchaseOrderDetail.PODetailType = (short)purchaseOrderType;
                
            return newPurchaseOrderDetail;
        }
    }
}
