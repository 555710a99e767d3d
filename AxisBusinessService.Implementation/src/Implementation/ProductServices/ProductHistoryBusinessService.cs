/*
 * Builds per-product history lists for the configured company and store: open holds, work orders,
 * special orders, layaways, sales orders and purchase orders, plus sales transactions and
 * receivings over a date range. Each of the six order-style methods opens its own TALLARIOEntities
 * context, filters detail rows by product, company, store and open or active flags, and projects
 * them into a model inside the query. It then materializes the rows with ToList and sorts them
 * newest first in memory. The two date-range methods instead take report rows from other services
 * resolved through the service locator, then filter and group them in memory. The only shared
 * state is the injected store settings, read by every database query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Interfaces.ReportServices;
using AxisBusinessService.Model.Product;
using AxisBusinessService.Model.Receiving;
using AxisBusinessService.Model.Enums;
using FenveNor.Services.Core.Configuration;

namespace AxisBusinessService.Implementation.ProductServices
{

    /// <summary>
    /// Exported to MEF as IProductHistoryBusinessService; NonShared gives each import its own
    /// instance.
    /// </summary>
    [Export(typeof(IProductHistoryBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductHistoryBusinessService : IProductHistoryBusinessService
    {
        /// <summary>
        /// Supplies CompanyId and StoreId, which every database query filters on so rows from other
        /// companies or stores are excluded.
        /// </summary>
        private readonly ICompanyStoreSettings _companyStoreSettings;

        /// <summary>
        /// MEF calls this constructor and supplies the settings from its container.
        /// </summary>
        [ImportingConstructor]
        public ProductHistoryBusinessService(ICompanyStoreSettings companyStoreSettings)
        {
            _companyStoreSettings = companyStoreSettings;
        }

        /// <summary>
        /// Returns active holds on the product, newest hold date first. Employee is built as "Last,
        /// First" with both parts trimmed, so "Doe " and " Jan" give "Doe, Jan".
        /// </summary>
        public IEnumerable<ProductHistoryProductHoldsModel> GetProductHistoryProductHolds(long productId)
        {
            // ToList runs the query before the using block disposes the context; the later
            // OrderByDescending works on that list, so enumerating the result does not touch the
            // disposed context.
            using (var context = new TALLARIOEntities())
            {
                    var productHolds = context.ProductHolds.Include("Customer").Include("Employee")
                        .Where(ph => ph.ProductID == productId  && ph.CompanyID == _companyStoreSettings.CompanyId &&
                                                   ph.StoreID == _companyStoreSettings.StoreId && ph.Active)
                        .Select(ph => new ProductHistoryProductHoldsModel
                        {
                            ProductHoldDate = ph.ProductHoldDate,
                            Qty = ph.Quantity,
                            LastName = ph.Customer.LastName,
                            FirstName = ph.Customer.FirstName,
                            Employee = ph.Employee.LastName.Trim() + ", " + ph.Employee.FirstName.Trim()
                        }).ToList()
                        .OrderByDescending(ph => ph.ProductHoldDate);
                    return productHolds;
            }
        }


        /// <summary>
        /// Lists the product's lines on work orders whose detail and header are both active and
        /// whose header is not delivered. Each detail row becomes one entry with Qty fixed at 1, so
        /// a work order with two lines for the product yields two entries.
        /// </summary>
        public IEnumerable<ProductHistoryWorkOrdersModel> GetProductHistoryWorkOrders(long productId)
        {
            using (var context = new TALLARIOEntities())
            {
                    // Customer and Employee are reached through navigation properties inside the
                    // projection, which the query translation joins even though only WorkOrder is
                    // named in Include.
                    var workOrders = context.WorkOrderDetails.Include("WorkOrder")
                        .Where(wod => wod.ProductID == productId && wod.CompanyID == _companyStoreSettings.CompanyId &&
                                                     wod.StoreID == _companyStoreSettings.StoreId && wod.Active && wod.WorkOrder.Active && !wod.WorkOrder.WorkOrderDelivered)
                        .Select(wod => new ProductHistoryWorkOrdersModel
                        {
                            WorkOrderDate = wod.WorkOrder.WorkOrderDate,
                            WorkOrderDueDate = wod.WorkOrder.WorkOrderDueDate,
                            Qty = 1,
                            Description = wod.WorkOrder.WorkDescription,
                            LastName = wod.WorkOrder.Customer.LastName,
                            FirstName = wod.WorkOrder.Customer.FirstName,
                            Employee = wod.WorkOrder.Employee.LastName.Trim() + ", " + wod.WorkOrder.Employee.FirstName.Trim()
                        }).ToList()
                        .OrderByDescending(wod => wod.OrderDate);
                    return workOrders;
            }
        }


        /// <summary>
        /// Lists the product on open special orders, one entry per detail line with Qty fixed at 1,
        /// newest order date first. Vendor is read through the detail's linked purchase order
        /// detail and its purchase order.
        /// </summary>
        public IEnumerable<ProductHistorySpecialOrdersModel> GetProductHistorySpecialOrders(long productId)
        {
            using (var context = new TALLARIOEntities())
            {
                    // Completed != true keeps rows where Completed is false or null, and a null
                    // SpecialOrderDeliveredDate marks the order as not yet delivered; both must
                    // hold for a row to appear.
                    var specialOrders = context.SpecialOrderDetails.Include("SpecialOrder")
                        .Where(spod => spod.ProductID == productId && spod.CompanyID == _companyStoreSettings.CompanyId &&
                                                      spod.StoreID == _companyStoreSettings.StoreId && spod.Active && spod.SpecialOrder.Active && spod.SpecialOrder.Completed != true && spod.SpecialOrder.SpecialOrderDeliveredDate == null)
                        .Select(spod => new ProductHistorySpecialOrdersModel
                        {
                            SpecialOrderDate = spod.SpecialOrder.SpecialOrderDate,
                            OrderNumber = spod.SpecialOrder.SpecialOrderID,
                            Vendor = spod.PurchaseOrderDetail.PurchaseOrder.Vendor.VendorName,
                            Qty = 1,
                            Notes = spod.SpecialOrder.Notes,
                            LastName = spod.SpecialOrder.Customer.LastName,
                            FirstName = spod.SpecialOrder.Customer.FirstName,
                            Employee = spod.SpecialOrder.Employee.LastName.Trim() + ", " + spod.SpecialOrder.Employee.FirstName.Trim()
                        }).ToList()
                        .OrderByDescending(spod => spod.SpecialOrderDate);
                    return specialOrders;
            }
        }

        /// <summary>
        /// Lists open layaways holding the product, newest timestamp first, one entry per detail
        /// line with Qty fixed at 1.
        /// </summary>
        public IEnumerable<ProductHistoryLayawaysModel> GetProductHistoryLayaways(long productId)
        {
            using (var context = new TALLARIOEntities())
            {
                    // A line matches when either its own ProductID or the ProductID of its linked
                    // FirearmInventory record equals productId, so lines tied to the product only
                    // through that record are included too.
                    var layawayOrders = context.LayawayDetails.Include("Layaway").Include("FirearmInventory")
                        .Where(ld => (ld.ProductID == productId || ld.FirearmInventory.ProductID == productId) && ld.CompanyID == _companyStoreSettings.CompanyId &&
                                                      ld.StoreID == _companyStoreSettings.StoreId && ld.Active && ld.Layaway.Active && ld.Layaway.LayawayCompleted != true && ld.Layaway.LayawayDeliveredDate == null)
                        .Select(ld => new ProductHistoryLayawaysModel
                        {
                            LayawayTimeStamp = ld.Layaway.LayawayTimeStamp,
                            Title = ld.Layaway.LayawayTitle,
                            Qty = 1,
                            LastName = ld.Layaway.Customer.LastName,
                            FirstName = ld.Layaway.Customer.FirstName,
                            Employee = ld.Layaway.Employee.LastName.Trim() + ", " + ld.Layaway.Employee.FirstName.Trim()
                        }).ToList()
                        .OrderByDescending(ld => ld.LayawayTimeStamp);
                    return layawayOrders;
            }
        }


        /// <summary>
        /// Lists lines of incomplete sales orders, where CompletedDateTime is null. Customer names
        /// come from fields stored on the sales order itself rather than a Customer navigation, and
        /// the stored OrderType value is cast to EnumSalesOrderType.
        /// </summary>
        public IEnumerable<ProductHistorySalesOrdersModel> GetProductHistorySalesOrders(long productId)
        {
            using (var context = new TALLARIOEntities())
            {
                    var salesOrders = context.SalesOrderDetails.Include("SalesOrder")
                        .Where(sod => sod.ProductID == productId && sod.CompanyID == _companyStoreSettings.CompanyId &&
                                                      sod.StoreID == _companyStoreSettings.StoreId && sod.Active && sod.SalesOrder.Active && sod.SalesOrder.CompletedDateTime == null)
                        .Select(sod => new ProductHistorySalesOrdersModel
                        {
                            SalesOrderDate = sod.SalesOrder.SalesOrderDate,
                            OrderNumber = sod.SalesOrder.SalesOrderNumber,
                            OrderType = (AxisBusinessService.Model.Enums.SalesOrderEnums.EnumSalesOrderType)sod.SalesOrder.OrderType,
                            QtyOrdered = sod.QtyOrdered,
                            QtyShipped = sod.QtyShipped,
                            LastName = sod.SalesOrder.CustomerLastName,
                            FirstName = sod.SalesOrder.CustomerFirstName,
                            Employee = sod.SalesOrder.Employee.LastName.Trim() + ", " + sod.SalesOrder.Employee.FirstName.Trim()
                        }).ToList()
                        .OrderByDescending(sod => sod.OrderDate);
                    return salesOrders;
            }
        }

        /// <summary>
        /// Lists lines of active purchase orders not marked fully received; IsFullyReceived != true
        /// also keeps rows where it is null.
        /// </summary>
        public IEnumerable<ProductHistoryPurchaseOrdersModel> GetProductHistoryPurchaseOrders(long productId)
        {
            using (var context = new TALLARIOEntities())
            {
                // The first Select pairs each line with an active received item, whichever the
                // database returns first, or none. UnitCost then falls back in order: received
                // cost, estimated adjusted cost, estimated cost. For example, with no received
                // item and a null adjusted cost, the line's EstimatedCost is used. In the
                // translated query a missing received item yields nulls for its fields, so
                // RetailPrice is then null as well.
                var purchaseOrders = context.PurchaseOrderDetails.Include("PurchaseOrder").Include("ReceivedItem")
                    .Where(pod => pod.ProductID == productId && pod.CompanyID == _companyStoreSettings.CompanyId &&
                                                  pod.StoreID == _companyStoreSettings.StoreId && pod.Active && pod.PurchaseOrder.Active && pod.PurchaseOrder.IsFullyReceived != true)
                    .Select(pod => new 
                    {
                        pod,
                        receivedItem = pod.ReceivedItems.Where(ri => ri.Active).FirstOrDefault()
                    })

                    .Select(h => new ProductHistoryPurchaseOrdersModel
                        {
                            PurchaseOrderDate = h.pod.PurchaseOrder.PurchaseOrderDate,
                            OrderNumber = h.pod.PurchaseOrder.PurchaseOrderNumber,
                            Vendor = h.pod.PurchaseOrder.Vendor.VendorName,
                            QtyOrdered = h.pod.QtyOrdered,
                            QtyReceived = h.pod.QtyReceived,
                            UnitCost =  h.receivedItem.ReceivedCost ?? h.pod.EstimatedAdjustedCost ?? h.pod.EstimatedCost,
                            RetailPrice = h.receivedItem.Price,
                            ShipDateTime = h.pod.PurchaseOrder.ShipDate,
                            Employee = h.pod.PurchaseOrder.Employee.LastName.Trim() + ", " + h.pod.PurchaseOrder.Employee.FirstName.Trim()
                        }).ToList()
                        .OrderByDescending(pod => pod.PurchaseOrderDate);
                    return purchaseOrders;
            }
        }


        /// <summary>
        /// Gets sales item report rows for the date range from IReportBusinessService, keeps those
        /// for the product and groups them by TransactionID, giving one entry per transaction. Qty
        /// is the number of rows in the group, so three rows for one transaction give Qty 3. Every
        /// other field, Price included, is taken from the group's first row and not summed. The
        /// report call runs immediately, but filtering, grouping and sorting are deferred until the
        /// result is enumerated.
        /// </summary>
        public IEnumerable<ProductHistoryTransactionHistoryModel> GetProductHistoryTransactionHistory(long productId, DateTime startDate, DateTime endDate)
        {
            var sales = Microsoft.Practices.ServiceLocation.ServiceLocator.Current
                .GetInstance<IReportBusinessService>().GetSalesItemReportData(startDate, endDate)
                .Where(si => si.ProductID == productId)
                .GroupBy(x => x.TransactionID)
                .Select(si => new ProductHistoryTransactionHistoryModel
                {
                    TransactionDate = si.Select(x => x.TransactionDate).First(),
                    Qty = si.Count(),
                    Price = si.Select(x => x.TotalSales).First(),
                    LastName = si.Select(x => x.LastName).First(),
                    FirstName = si.Select(x => x.FirstName).First(),
                    Employee = si.Select(x => x.Employee).First(),
                    TransactionNumber = si.Key,
                    TransactionType = si.Select(x => x.TransactionType).First(),
                    Register = si.Select(x => x.Register).First()
                }).OrderByDescending(x => x.TransactionDate);
            return sales;
        }

        /// <summary>
        /// Gets receiving report rows for the date range and materializes them with ToList, then
        /// keeps the product's rows, replaces null Cost and ExtCost with 0 and groups by purchase
        /// order number. Quantities are summed across the group; for example, rows receiving 4 and
        /// 6 give QtyReceived 10. Dates, costs, vendor and employee come from the group's first
        /// row.
        /// </summary>
        public IEnumerable<ProductHistoryReceivingHistoryModel> GetProductHistoryReceiving(long productId, DateTime startDate, DateTime endDate)
        {
            var receivings =
                Microsoft.Practices.ServiceLocation.ServiceLocator.Current
                    .GetInstance<IReceivingReportBusinessService>()
                    .GetReceivingHistoryByItemReport(startDate, endDate).ToList()
                    .Where(x => x.ProductId == productId)
                    .Select(n => new
                    {
                        n.ReceivedDate,
                        n.QtyOrdered,
                        n.QtyReceived,
                        Cost = n.Cost != null ? n.Cost.GetValueOrDefault() : 0m,
                        ExtCost = n.ExtCost != null ? n.ExtCost.GetValueOrDefault() : 0m,
                        n.Vendor,
                        n.Employee,
                        n.PurchaseOrderNumber,
                        n.PurchaseOrderId
                    })
                    .AsEnumerable()
                    .GroupBy(x => x.PurchaseOrderNumber)
                    .Select(rh => new ProductHistoryReceivingHistoryModel
                    {
                        ReceivedDate = rh.Select(x => x.ReceivedDate).First().Value,
                        QtyOrdered = rh.Select(x => x.QtyOrdered).DefaultIfEmpty().Sum(),
                        QtyReceived = rh.Select(x => x.QtyReceived).DefaultIfEmpty().Sum(),
                        UnitCost = rh.Select(x => x.Cost).First(),
                        ExtUnitCost = rh.Select(x => x.ExtCost).First(),
                        Vendor = rh.Select(x => x.Vendor).First(),
                        Employee = rh.Select(x => x.Employee).First(),
                        PONumber = rh.Select(x => x.PurchaseOrderNumber).First()
                    })
                    .OrderByDescending(x => x.ReceivedDate);
            // The grouping and descending date sort are deferred and run over the in-memory list
            // each time the result is enumerated.
            return receivings;
        }
    }












}
