/*
 * Answers yes/no validation questions about products, vendor invoices, purchase orders and vendor
 * returns. Each method opens a using scope and reads through DataServiceUnitOfWork, either via
 * IValidationDataService or by loading an entity with DataAccessService.GetById. It returns the
 * answer before the scope disposes its object.
 */
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces;
using AxisDataService.Interfaces;
using System.ComponentModel.Composition;
using System.Linq;

namespace AxisBusinessService.Implementation
{
    /// <summary>
    /// Exported to MEF as IValidationBusinessService; NonShared means each import receives its own
    /// new instance.
    /// </summary>
    [Export(typeof(IValidationBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ValidationBusinessService : BusinessServiceBase, IValidationBusinessService
    {
        /// <summary>
        /// The unit of work is disposed as soon as the query returns, so each call works in its own
        /// short-lived scope.
        /// </summary>
        public bool IsUPCExists(string upc)
        {
            using (this.DataServiceUnitOfWork)
            {
                return this.DataServiceUnitOfWork
                    .ResolveDataService<IValidationDataService>().IsUPCExists(upc);
            }
        }

        public bool IsVendorInvoiceAccountingPosted(long vendorInvoiceId)
        {
            using (this.DataServiceUnitOfWork)
            {
                return this.DataServiceUnitOfWork
                    .ResolveDataService<IValidationDataService>().IsVendorInvoicePosted(vendorInvoiceId);
            }
        }

        public bool IsVendorInvoicePostedByPurchaseOrderId(long purchaseOrderId)
        {
            using (this.DataServiceUnitOfWork)
            {
                return this.DataServiceUnitOfWork
                    .ResolveDataService<IValidationDataService>().IsVendorInvoicePostedByPurchaseOrderId(purchaseOrderId);
            }
        }

        /// <summary>
        /// Returns the entity's nullable IsFullyReceived flag unchanged, so a null value reaches
        /// the caller instead of being turned into false.
        /// </summary>
        public bool? IsPurchaseOrderFullyReceived(long purchaseOrderId)
        {
            using (this.DataServiceUnitOfWork)
            {
                return this.DataServiceUnitOfWork.DataAccessService.GetById<TALLARIO.DataLayer.PurchaseOrder>(purchaseOrderId).IsFullyReceived;
            }
        }
        /// <summary>
        /// True only when at least one active returned item has at least one active returned
        /// firearm. Inactive items and inactive firearms are ignored, and a return with no items
        /// gives false.
        /// </summary>
        public bool IsVendorReturnHasFirearms(long vendorReturnId)
        {
            using (this.DataServiceUnitOfWork)
            {
                return this.DataServiceUnitOfWork
                    .DataAccessService.GetById<TALLARIO.DataLayer.VendorReturn>(vendorReturnId).ReturnedItems
                      .Any(ri => ri.Active && ri.ReturnedFirearms.Any(rf => rf.Active));
            }
        }

        /// <summary>
        /// From here on, the using block disposes ServiceDataAccessHandle, while the query itself
        /// still goes through DataServiceUnitOfWork.
        /// </summary>
        public bool IsInvoiceNumberDuplicatedWithinVendor(long currentVendorInvoiceId, long vendorId, string invoicereferenceNumber)
        {
            using (this.ServiceDataAccessHandle)
            {
                return this.DataServiceUnitOfWork
                    .ResolveDataService<IValidationDataService>().IsInvoiceNumberDuplicatedWithinVendor(currentVendorInvoiceId, vendorId, invoicereferenceNumber);
            }
        }
        public bool IsProductVendorExists(long vendorId, long productId)
        {
            using (this.ServiceDataAccessHandle)
            {
                return this.DataServiceUnitOfWork
                    .ResolveDataService<IValidationDataService>().IsProductVendorExists(vendorId, productId);
            }
        }
        public bool IsFirearm(string upc)
        {
            using (this.ServiceDataAccessHandle)
            {
                return this.DataServiceUnitOfWork
                    .ResolveDataService<IValidationDataService>().IsFirearm(upc);
            }
        }
    }
}
