/*
 * Turns imported purchasing rows, each with a UPC and a quantity, into data models. Each model
 * adds the product's sales count over a date range, its catalogue attributes, costs, stock on hand
 * and last delivering vendor. The list overload is an iterator, so its lookups run only while the
 * caller enumerates, and the unit of work stays open until enumeration ends or the enumerator is
 * disposed. The single-row overload wraps its row in an array and takes the first result.
 */
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.PurchaseOrderServices;
using AxisBusinessService.Model.PurchaseOrderModel;
using AxisDataService.Interfaces.Product;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Composition;
using AxisDataService.Interfaces.PurchaseOrderServices;
using AxisBaseBusinessService.Interfaces;

namespace AxisBusinessService.Implementation.PurchaseOrderServices
{
    [Export(typeof(IPurchasingPurchaseOrderImportService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PurchasingPurchaseOrderImportService : BusinessServiceBase, IPurchasingPurchaseOrderImportService
    {
        public PurchasingPurchaseOrderDataModel GetModel(PurchasingPOImportModel importedModel, DateTime dateStart, DateTime dateEnd)
        {
            // First stops after one item, which disposes the enumerator and so ends the using
            // block.
            return GetModel(new[] { importedModel }, dateStart, dateEnd).First();
        }

        public IEnumerable<PurchasingPurchaseOrderDataModel> GetModel(IEnumerable<PurchasingPOImportModel> importedModels, DateTime dateStart, DateTime dateEnd)
        {
            using (DataServiceUnitOfWork)
            {
                IProductDataService svc = DataServiceUnitOfWork.ResolveDataService<IProductDataService>();
                IPurchaseOrderDataService poSvc = DataServiceUnitOfWork.ResolveDataService<IPurchaseOrderDataService>();
                foreach (PurchasingPOImportModel model in importedModels)
                {
                    Product prod = svc.GetProductByUPC(model.UPC);

                    // NumberSold counts the product's active purchase rows that have at least one
                    // active detail in an active transaction within the range; it counts rows, not
                    // quantities.
                    yield return new PurchasingPurchaseOrderDataModel
                        {
                            QuantityOnOrder = model.Quantity,
                            ProductUPC = model.UPC,
                            NumberSold = prod.ProductPurchases.Where(pp => pp.Active && pp.TransactionDetails.Any(td =>
                            {
                                if (td.Active && td.Transaction.Active) 
                                {
                                    // Both bounds compare the transaction's date at midnight, so a
                                    // transaction at any time on dateEnd's day counts, while one
                                    // on dateStart's day counts only if dateStart has no time
                                    // part.
                                    return (td.Transaction.TransTimeStamp.Date >= dateStart) && (td.Transaction.TransTimeStamp.Date <= dateEnd);
                                }
                                else
                                {
                                    return false;
                                }
                            })).Where(pp => pp.ProductID == prod.ProductID).Count(),
                            Department = prod.DepartmentAttribute.Name,
                            ItemCategory = prod.ItemAttribute.Name,
                            Manufacturer = prod.ManufacturerAttribute.Name,
                            AverageCost = prod.AverageCost,
                            LastCost = prod.LastCost,
                            Price = prod.Price,
                            ProductID = prod.ProductID,
                            QuantityOnHand = prod.PhysicalQoH,
                            ShortDescription = prod.ShortDescription,
                            LastPurchasedFrom = poSvc.GetLastDeliveringVendorFromUPC(prod.ProductUPC)
                        };
                }
            }
        }
    }
}
