/*
 * Reads and soft deletes vendor returns through a MEF-exported service that gets a fresh instance
 * per import. Each public method opens ServiceDataAccessHandle in a using block and works through
 * the base class's unit of work, turning entities into models with ConvertToModel. Lookups by
 * vendor and date range, or of unassigned credit memos, go to IVendorReturnDataService. Lookup by
 * invoice walks the entity graph instead. Deletion is handed line by line to
 * IReturnedItemBusinessService, which backs out each line's stock effect.
 */
using AutoMapper;
using Axis.Shared.Interfaces;
using AxisBusinessService.Interfaces.ReturnedServices;
using AxisBusinessService.Model.DataModels;
using AxisDataService.Interfaces.ReturnedItemServices;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

using AxisBaseBusinessService.Implementation;
using TALLARIO.DataLayer;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Model;
using Axis.Shared.Common.Helpers;

namespace AxisBusinessService.Implementation.ReturnedServices
{
    [Export(typeof(IVendorReturnBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class VendorReturnBusinessService : BusinessServiceBase, IVendorReturnBusinessService
    {
        /// <summary>
        /// The process ID is computed once per type and shared by every instance.
        /// </summary>
        static VendorReturnBusinessService()
        {
            _processId = ProcessIdCreationHelper.CreateProcessId(typeof(VendorReturnBusinessService));
        }
        public List<VendorReturnModel> GetVendorReturns(long vendorId, DateTime? startDate, DateTime? endDate)
        {
            using (ServiceDataAccessHandle)
            {
                // ToList runs the deferred Select before the using block disposes the handle, so
                // every entity is converted while the handle is still open.
                return ResolveDataService<IVendorReturnDataService>().GetVendorReturns(vendorId, startDate, endDate).Select(x => x.ConvertToModel()).ToList();
            }
            
        }

        /// <summary>
        /// Returns the first vendor return reached through the invoice's items, their PO lines and
        /// those lines' POs. Returns null if the invoice or a matching return is missing.
        /// </summary>
        public VendorReturnModel GetVendorReturnByVendorInvoiceId(long vendorInvoiceId)
        {
            using (ServiceDataAccessHandle)
            {
                VendorReturn vendorReturn = null;
                VendorInvoice vendorInvoice = DataServiceUnitOfWork.DataAccessService.GetById<VendorInvoice>(vendorInvoiceId);
                if (vendorInvoice != null)
                    vendorReturn = vendorInvoice.InvoicedItems.SelectMany(pd => pd.PurchaseOrderDetails.SelectMany(a => a.PurchaseOrder.VendorReturns)).FirstOrDefault();

                if (vendorReturn != null)
                {
                    return vendorReturn.ConvertToModel();
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Set only by the static constructor above.
        /// </summary>
        private static int _processId;
        /// <summary>
        /// Soft deletes each active line and gathers the serial track IDs of their firearms. The
        /// return document itself is left as it is.
        /// </summary>
        public List<long> DeleteVendorReturn(long vendorReturnId)
        {
            using (ServiceDataAccessHandle)
            {
                
                
                var returnDocument = DataServiceUnitOfWork.DataAccessService.GetById<VendorReturn>(vendorReturnId);

                var serialTrackIds = new List<long>();
                var returnedItemService = ResolveBusinessService<IReturnedItemBusinessService>();
                // Lines that are already inactive are skipped, because DeleteReturnedItem backs
                // out the stock effect of any saved line again, whether it is active or not.
                foreach (var returnedItem in returnDocument.ReturnedItems.Where(x => x.Active))
                {
                    // Each call opens its own handle and saves. The InventoryNumber values it
                    // returns are appended in order, so lines with firearms 5 and 7, 8 give [5, 7,
                    // 8].
                    serialTrackIds.AddRange(returnedItemService.DeleteReturnedItem(returnedItem.ReturnedItemID));
                }
                
                SaveChanges();
                return serialTrackIds;
            }
        }

        public List<VendorReturnModel> GetVendorReturnsCreditMemomsNotAssigned(long vendorId)
        {
            using (ServiceDataAccessHandle)
            {
                // Resolves the data service through the unit of work directly. ToList likewise
                // builds the models before the handle closes.
                return DataServiceUnitOfWork.ResolveDataService<IVendorReturnDataService>().GetVendorReturnsNotAssignedCreditMemoms(vendorId).Select(x => x.ConvertToModel()).ToList();
            }
        }
    }
}
