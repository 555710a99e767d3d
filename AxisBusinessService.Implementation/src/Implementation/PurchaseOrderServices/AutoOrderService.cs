using System.Collections.Generic;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Interfaces.PurchaseOrderServices;
using AxisBusinessService.Model.ProductServices;
using AxisBaseBusinessService.Implementation;
using System;
using System.Collections;
using System.ComponentModel.Composition;
using System.Linq;
using System.Xml.Linq;
using TALLARIO.DataLayer;
using AxisBaseDataService.Interfaces;
using AxisBusinessService.Implementation.Translators;
using AxisBusinessService.Model.Common;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.PurchaseOrderModel;
using AxisDataService.Interfaces.PurchaseOrderServices;

namespace AxisBusinessService.Implementation.PurchaseOrderServices
{
    /// <summary>
    /// Service for the Automatic ordering.  
    /// </summary>
    [Export(typeof(IAutoOrderService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AutoOrderService : BusinessServiceBase, IAutoOrderService
    {
        /// <summary>
        /// Executes the Auto Order process
        /// </summary>
        public RecommendedPurchaseOrders RunAutoOrderProcess()
        {
            // Order matters: recommendations feed purchase order creation, and saving also places
            // the orders.
            var replenishmentRecommendations = CreateRecommendedReplenishments();

            var recommendedPurchaseOrders = CreateRecommendedPurchaseOrders(replenishmentRecommendations);
            SaveRecommendedPurchaseOrders(recommendedPurchaseOrders);

            return recommendedPurchaseOrders;
        }


        /// <summary>
        /// Calls DataModel to Create Recommendations for all applicable products (inventory levels below max, replenishable, etc).
        /// </summary>
        /// <returns>A collection of replenishment recommendations</returns>
        public ICollection<ReplenishmentRecommendation> CreateRecommendedReplenishments()
        {
            // Resolved per call rather than injected, so each run gets whatever instance the
            // locator provides.
            var productBusinessService = ServiceLocator.GetInstance<IProductBusinessService>();
            return productBusinessService.GenerateMinMaxBasedReplenishmentRecommendations();
        }

        /// <summary>
        /// Creates and returns a list of purchase orders based on min/max replenishment recommendations. 
        /// </summary>
        /// <returns>Recommended Purchase Order</returns>
        public RecommendedPurchaseOrders CreateRecommendedPurchaseOrders(ICollection<ReplenishmentRecommendation> replenishmentRecommendations)
        {
            var recommendedPurchaseOrdersBusinessService = new CreateRecommendedPurchaseOrdersBusinessService();
            return recommendedPurchaseOrdersBusinessService.GeneratePurchaseOrders(replenishmentRecommendations);
        }

        /// <summary>
        /// Saves and places in one step; there is no save-only path here.
        /// </summary>
        public void SaveRecommendedPurchaseOrders(RecommendedPurchaseOrders recommendedPurchaseOrders)
        {
            var saveRecommendedPurchaseOrdersBusinessService = new SaveRecommendedPurchaseOrdersBusinessService();
            saveRecommendedPurchaseOrdersBusinessService.SaveAndPlacePurchaseOrders(recommendedPurchaseOrders);
        }

        public void SaveRecommendedAxisTestPurchaseOrders(RecommendedPurchaseOrders recommendedPurchaseOrders)
        {
            var saveRecommendedPurchaseOrdersBusinessService = new SaveRecommendedPurchaseOrdersBusinessService();
            saveRecommendedPurchaseOrdersBusinessService.SaveAndPlaceAxisTestPurchaseOrders(recommendedPurchaseOrders);
        }

        public void SaveRecommendedFenveNorTestPurchaseOrders(RecommendedPurchaseOrders recommendedPurchaseOrders)
        {
            var saveRecommendedPurchaseOrdersBusinessService = new SaveRecommendedPurchaseOrdersBusinessService();
            saveRecommendedPurchaseOrdersBusinessService.SaveAndPlaceFenveNorTestPurchaseOrders(recommendedPurchaseOrders);
        }

        /// <summary>
        /// Executes the Auto Order AxisTest Process
        /// </summary>
        public RecommendedPurchaseOrders RunAutoOrderAxisTestProcess()
        {
            // This text is both the PO number given to every generated order and the match used to
            // clear earlier test orders.
            var testIdentifier = "Axis Test";

            //There can only be one purchase order "Axis Test" entry at any time, delete it if it exists
            this.DeletePurchaseOrder(testIdentifier);

            var replenishmentRecommendations = this.CreateRecommendedReplenishments();

            var recommendedPurchaseOrders = this.CreateRecommendedPurchaseOrders(replenishmentRecommendations);

            foreach (var po in recommendedPurchaseOrders.PurchaseOrders)
            {
                //set the po number to the test identifier
                po.PurchaseOrderNumber = string.Format("{0}", testIdentifier);
            }
            // Auto orders are tagged as well, so both collections are found and cleared by the
            // next test run.
            foreach (var po in recommendedPurchaseOrders.AutoOrders)
            {
                //set the po number to the test identifier
                po.PurchaseOrderNumber = string.Format("{0}", testIdentifier);
            }

            // Placed through the normal save path, so test orders are saved and placed like real
            // ones apart from their number.
            this.SaveRecommendedPurchaseOrders(recommendedPurchaseOrders);

            return recommendedPurchaseOrders;
        }

        /// <summary>
        /// Deletes a purchase order by po number
        /// </summary>
        /// <param name="purchaseOrderNumber"></param>
        private void DeletePurchaseOrder(string purchaseOrderNumber)
        {
            using (var db = new TALLARIOEntities())
            {
                // Contains matches any PO number holding the identifier, so a real order whose
                // number includes it is also deleted.
                if (db.PurchaseOrders.Any(po => po.PurchaseOrderNumber.Contains(purchaseOrderNumber)))
                {
                    //Delete purchase order details first (foreign key)
                    foreach (var purchaseOrder in db.PurchaseOrders.Where(po => po.PurchaseOrderNumber.Contains(purchaseOrderNumber)).ToArray())
                    {
                        // Copied to an array because removing details while iterating the
                        // navigation collection would change it mid-loop.
                        foreach (var purchaseOrderDetail in purchaseOrder.PurchaseOrderDetails.ToArray())
                        {
                            db.PurchaseOrderDetails.Remove(purchaseOrderDetail);
                            // Saving after each detail commits detail deletes before their parent
                            // is removed.
                            db.SaveChanges();
                        }
                        // The parent is removed only after all its details, as the foreign key
                        // requires.
                        db.PurchaseOrders.Remove(purchaseOrder);
                    }
                    // Commits the purchase order removals together after the loop.
                    db.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Executes the Auto Order FenveNor Test Process
        /// </summary>
        public RecommendedPurchaseOrders RunAutoOrderFenveNorTestProcess()
        {
            // Unlike the Axis test run, earlier FenveNor test orders are not cleared first, so
            // repeated runs add more orders with this number.
            var testIdentifier = "FenveNor Test";

            var replenishmentRecommendations = this.CreateRecommendedReplenishments();

            var recommendedPurchaseOrders = this.CreateRecommendedPurchaseOrders(replenishmentRecommendations);

            foreach(var po in recommendedPurchaseOrders.PurchaseOrders) {
                //set the po number to the test identifier
                po.PurchaseOrderNumber = string.Format("{0}", testIdentifier);
            }
            foreach (var po in recommendedPurchaseOrders.AutoOrders)
            {
                //set the po number to the test identifier
                po.PurchaseOrderNumber = string.Format("{0}", testIdentifier);
            }

            // Placed through the normal save path, not the FenveNor test save method.
            this.SaveRecommendedPurchaseOrders(recommendedPurchaseOrders);

            return recommendedPurchaseOrders;
        }
    }
}
