/*
 * Stores recommended auto orders and then submits each one electronically through
 * ISubmitPurchaseOrderElectronically. The regular and Axis test paths work in four steps: they add
 * all orders, save, replace each PurchaseOrderNumber with a generated one unless it holds one of
 * the two test markers, and save again. Only then do they submit the orders by PurchaseOrderID.
 * The FenveNor test path adds the orders, saves once and submits them without renumbering. Only
 * the AutoOrders collection of the request is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.PurchaseOrderServices;
using AxisBusinessService.Interfaces.PurchaseOrderServices.Submit;
using AxisCommonModel;
using AxisDataService.Interfaces.PurchaseOrderServices;
using AxisExceptionTypes;
using AxisBusinessService.Model.PurchaseOrderModel;

namespace AxisBusinessService.Implementation.PurchaseOrderServices
{
    /// <summary>
    /// Saves recommended purchase order to the database and associated purchase order details to the purchase order.
    /// </summary>
    public class SaveRecommendedPurchaseOrdersBusinessService : BusinessServiceBase
    {
        public void SaveAndPlacePurchaseOrders(RecommendedPurchaseOrders recommendedPurchaseOrders)
        {

            // ServiceDataAccessHandle is disposed when this block ends, so the saves and
            // submissions below all run inside its scope.
            using (this.ServiceDataAccessHandle)
            {
                SaveAndPlaceAutoOrders(recommendedPurchaseOrders.AutoOrders);

            }
        }

        public void SaveAndPlaceFenveNorTestPurchaseOrders(RecommendedPurchaseOrders recommendedPurchaseOrders)
        {
            using (this.ServiceDataAccessHandle)
            {
                SaveAndPlaceFenveNorTestAutoOrders(recommendedPurchaseOrders.AutoOrders);
            }
        }

        private void SaveAndPlaceAutoOrders(ICollection<PurchaseOrder> autoOrders)
        {
            SaveOrders(autoOrders);
            PlaceOrders(autoOrders);
        }

        private void SaveAndPlaceFenveNorTestAutoOrders(ICollection<PurchaseOrder> autoOrders)
        {
            // Unlike SaveOrders, numbers are not rewritten here, so each order keeps the
            // PurchaseOrderNumber it arrived with.
            foreach (var purchaseOrder in autoOrders)
            {
                DataServiceUnitOfWork.DataAccessService.Add(purchaseOrder);
            }

            DataServiceUnitOfWork.Save();

            // The submitter is resolved once and reused for every order; orders are submitted in
            // collection order, after all of them have been saved.
            var submitPo = this.ServiceLocator.GetInstance<ISubmitPurchaseOrderElectronically>();
            foreach (var purchaseOrder in autoOrders)
            {
                submitPo.SubmitPurchaseOrder(purchaseOrder.PurchaseOrderID);
            }
        }

        private void SaveOrders(ICollection<PurchaseOrder> orders)
        {
            foreach (var order in orders)
            {
                this.DataServiceUnitOfWork.DataAccessService.Add(order);
            }
            // This first Save comes before numbering because GeneratePurchaseOrderNumber builds
            // the number from PurchaseOrderID as it stands after saving.
            this.DataServiceUnitOfWork.Save();
            foreach (var po in orders)
            {
                // "FenveNor Test" orders keep a TEST prefix on a generated number, "Axis Test"
                // orders keep their number as given, and all others get a generated number. A null
                // PurchaseOrderNumber throws here.
                if (po.PurchaseOrderNumber.Equals("FenveNor Test"))
                    po.PurchaseOrderNumber = "TEST" + GeneratePurchaseOrderNumber(po);
                else if (!po.PurchaseOrderNumber.Equals("Axis Test"))
                    po.PurchaseOrderNumber = GeneratePurchaseOrderNumber(po);
            }
            // The second Save persists the rewritten numbers before PlaceOrders submits anything.
            this.DataServiceUnitOfWork.Save();

        }

        /// <summary>
        /// Joins today's date as yyMMdd, a hyphen and the last three digits of PurchaseOrderID,
        /// zero-padded to at least three. ID 7 formats as 007 and ID 12345 keeps 345, giving
        /// yyMMdd-007 or yyMMdd-345.
        /// </summary>
        private string GeneratePurchaseOrderNumber(PurchaseOrder purchaseOrder)
        {
            long lastDigits = purchaseOrder.PurchaseOrderID;
            return (DateTime.Now.ToString("yyMMdd") + "-" +
                (lastDigits.ToString("000").Substring(lastDigits.ToString("000").Length - 3,
                    3)));
        }

        private void PlaceOrders(ICollection<PurchaseOrder> orders)
        {
            var submitPo = this.ServiceLocator.GetInstance<ISubmitPurchaseOrderElectronically>();
            foreach (var purchaseOrder in orders)
            {
                submitPo.SubmitPurchaseOrder(purchaseOrder.PurchaseOrderID);
            }

        }

        /// <summary>
        /// Runs the same save, renumber and submit sequence as SaveAndPlacePurchaseOrders, but does
        /// not open ServiceDataAccessHandle itself.
        /// </summary>
        internal void SaveAndPlaceAxisTestPurchaseOrders(RecommendedPurchaseOrders recommendedPurchaseOrders)
        {
            SaveAxisTestAutoOrders(recommendedPurchaseOrders.AutoOrders);
        }

        private void SaveAxisTestAutoOrders(ICollection<PurchaseOrder> collection)
        {
            SaveOrders(collection);
            PlaceOrders(collection);
        }
    }
}
