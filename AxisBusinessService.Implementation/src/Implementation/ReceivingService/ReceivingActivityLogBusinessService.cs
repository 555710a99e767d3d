/*
 * Reads, writes and deletes receiving activity log rows, each tying an employee to a purchase
 * order and vendor invoice with a timestamp and machine name. Every public method except
 * GetAllLogsForPurchaseOrder wraps its work in a ServiceDataAccessHandle block, and writes end
 * with SaveChanges. Reads go through the NoTracking query, and ToModel turns a row into the model
 * callers receive.
 */
using System.ComponentModel.Composition;
using System.Linq;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.ReceivingServices;
using AxisBusinessService.Model.ReceivingModels;
using TALLARIO.DataLayer;
using System;

namespace AxisBusinessService.Implementation.ReceivingService
{
    /// <summary>
    ///     The business service for receiving activity logs
    /// </summary>
    [Export(typeof(IReceivingActivityLogBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ReceivingActivityLogBusinessService : BusinessServiceBase, IReceivingActivityLogBusinessService
    {
        /// <summary>
        /// Returns the first log matching both ids. The employee filter is applied only when
        /// employeeId has a value, so a null employeeId matches logs of any employee.
        /// </summary>
        public ReceivingActivityLogModel GetLog(long? invoiceId, long? purchaseOrderId, int? employeeId)
        {
            using (ServiceDataAccessHandle)
            {
                var result = (employeeId.HasValue ? NoTracking.Where(l => l.EmployeeID == employeeId) : NoTracking)
                    .FirstOrDefault(l => l.PurchaseOrderID == purchaseOrderId && l.VendorInvoiceID == invoiceId);

                return ToModel(result);
            }
        }

        private IQueryable<ReceivingActivityLog> NoTracking
        {
            // This is the shared base query for GetLog and GetAllLogsForPurchaseOrder, taken from
            // the unit of work's NoTracking call.
            get { return DataServiceUnitOfWork.DataAccessService.NoTracking<ReceivingActivityLog>(); }
        }

        public long SaveActivityLog(ReceivingActivityLogModel model)
        {
            // Without an employee nothing is written and 0 is returned, so callers should read 0
            // as no log saved.
            if (model.EmployeeId == null) return 0;
            using (ServiceDataAccessHandle)
            {
                var newLog = new ReceivingActivityLog
                {
                    EmployeeID = model.EmployeeId ?? 0,
                    PurchaseOrderID = model.PurchaseOrderId,
                    VendorInvoiceID = model.VendorInvoiceId,
                    TimeStamp = DateTime.Now,
                    MachineName = Environment.MachineName
                };

                DataServiceUnitOfWork.DataAccessService.Add(newLog);
                SaveChanges();
                // The id is read after SaveChanges, so it carries whatever value the save assigned
                // to the new row.
                return newLog.ReceivingActivityLogID;
            }
        }

        public void RemoveActivityLog(ReceivingActivityLogModel model)
        {
            using (ServiceDataAccessHandle)
            {
                // Finds the row with GetLog's matching rules. When none matches nothing is
                // deleted, but SaveChanges still runs.
                var log = GetLog(model.VendorInvoiceId, model.PurchaseOrderId, model.EmployeeId);
                if(log != null)
                {
                    DataServiceUnitOfWork.DataAccessService.DeleteById<ReceivingActivityLog>(log.Id);
                }
                SaveChanges();
            }
        }

        public bool RemoveActivityLogById(long id)
        {
            using (ServiceDataAccessHandle)
            {
                var log = DataServiceUnitOfWork.DataAccessService.GetById<ReceivingActivityLog>(id);
                // Returns false without saving when no row has this id, so true means the delete
                // was saved.
                if(log == null) return false;

                DataServiceUnitOfWork.DataAccessService.DeleteById<ReceivingActivityLog>(id);

                SaveChanges();
                return true;
            }
        }

        public void UpdateLog(ReceivingActivityLogModel log)
        {
            using (ServiceDataAccessHandle)
            {
                var result = DataServiceUnitOfWork.DataAccessService.GetById<ReceivingActivityLog>(log.Id);

                // Only EmployeeID is updated, and only when the model supplies one; every other
                // model field is ignored.
                if(log.EmployeeId != null)
                    result.EmployeeID = log.EmployeeId ?? 0;

                SaveChanges();
            }
        }

        public IQueryable<ReceivingActivityLog> GetAllLogsForPurchaseOrder(long id)
        {
            // The query is returned unexecuted and runs only when the caller enumerates it,
            // outside this service's data access handle.
            return NoTracking.Where(l => l.PurchaseOrderID == id);
        }

        private ReceivingActivityLogModel ToModel(ReceivingActivityLog arg)
        {
            if(arg == null) return null;
            // EmployeeName joins the first and last name with one space, so FirstName "A" and
            // LastName "B" give "A B".
            return new ReceivingActivityLogModel
            {
                Id = arg.ReceivingActivityLogID,
                EmployeeName = arg.Employee.FirstName + " " + arg.Employee.LastName,
                EmployeeId = arg.EmployeeID,
                PurchaseOrderId = arg.PurchaseOrderID,
                VendorInvoiceId = arg.VendorInvoiceID,
                MachineName = arg.MachineName
            };
            
        }
    }
}
