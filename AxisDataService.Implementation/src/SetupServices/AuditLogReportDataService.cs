/*
 * Builds the PCI and system audit log reports for the store whose id is read from
 * ApplicationSettingsHelper when the service is constructed. Both methods cut the range to whole
 * days the same way, compose one query through DataAccessService and materialize it with ToList.
 * Only the system report joins employees and products optionally and sorts newest first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBaseDataService.Implementation;
using AxisBaseDataService.Interfaces;
using AxisDataService.Interfaces.SetupServices;
using TALLARIO.DataLayer;
using UIModels.Setup;
using Axis.Shared.Common.Helpers;

namespace AxisDataService.Implementation.SetupServices
{
    [Export(typeof(IAuditLogReportDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AuditLogReportDataService : DataServiceBase, IAuditLogReportDataService
    {
        /// <summary>
        /// The store id is read once, in the constructor. Each NonShared instance keeps the value
        /// it read for as long as it lives.
        /// </summary>
        int _storeId;

        public AuditLogReportDataService()
        {
            _storeId = ApplicationSettingsHelper.GetStoreId();
        }

        public IEnumerable<PciAuditLogReportUIModel> GetPciAuditLogReport(DateTime startDate, DateTime endDate)
        {
            // The start drops its time, so a start of 14:00 becomes midnight of that day. The end
            // drops its time and then passes through EndOfDay, so the end date's own rows are
            // included.
            var StartDate = startDate.Date;
            var EndDate = endDate.Date.EndOfDay(); //set to the end of the day

            // The rows come back in query order, because no ordering is applied, unlike the system
            // report. The employee name is built as "Last, First" from trimmed parts.
            return DataAccessService.All<PCIAudit>().Where(n => n.StoreID == _storeId && n.UpdateDateTime <= EndDate && n.UpdateDateTime >= StartDate)
                                                    .Select(n => new PciAuditLogReportUIModel
                                                    {
                                                        UpdateDateTime = n.UpdateDateTime,
                                                        EmployeeName = n.Employee.LastName.Trim() + ", " + n.Employee.FirstName.Trim(),
                                                        RecordID = n.RecordID,
                                                        TableName = n.TableName,
                                                        ColumnName = n.ColumnName,
                                                        AuditActionType = n.AuditActionType.ActionType,
                                                        OldValue = n.OldValue,
                                                        NewValue = n.NewValue,
                                                        UpdateMachineName = n.UpdateMachineName
                                                    })
                                                    .ToList();
        }

        /// <summary>
        /// The store's change audit rows in the same whole-day range as the PCI report. The user
        /// is the employee who made the change ("Last, First"), or "System" when no employee has
        /// that id; rows of the Product table carry the product's UPC and description.
        /// </summary>
        public IEnumerable<SystemAuditLogReportUIModel> GetSystemAuditLogReport(DateTime startDate, DateTime endDate)
        {
            var StartDate = startDate.Date;
            var EndDate = endDate.Date.EndOfDay();

            // The query is still deferred here. The joins below are composed onto it and sent as
            // one query.
            var audits = DataAccessService.All<TALLARIO.DataLayer.Audit>().Where(n => n.StoreID == _storeId && n.UpdateDateTime <= EndDate && n.UpdateDateTime >= StartDate);
            // Both joins are left joins. The employee is matched on UpdateUserID. The product is
            // matched on a composite key that only fits when TableName is "Product". For other
            // tables the product is null, and its UPC and description come back null from the
            // translated query rather than throwing.
            return (from audit in audits
                    join employee in DataAccessService.All<Employee>() on audit.UpdateUserID equals employee.EmployeeID into employees
                    from employee in employees.DefaultIfEmpty()
                    join product in DataAccessService.All<TALLARIO.DataLayer.Product>() on new { Table = audit.TableName, Id = audit.RecordID } equals new { Table = "Product", Id = product.ProductID } into products
                    from product in products.DefaultIfEmpty()
                    orderby audit.UpdateDateTime descending
                    select new SystemAuditLogReportUIModel
                    {
                        UpdateDateTime = audit.UpdateDateTime,
                        EmployeeName = employee == null ? "System" : employee.LastName.Trim() + ", " + employee.FirstName.Trim(),
                        RecordID = audit.RecordID,
                        TableName = audit.TableName,
                        ColumnNameTemp = audit.ColumnName,
                        ProductUPC = product.ProductUPC,
                        ProductDescription = product.ProductDescription,
                        OldValueTemp = audit.OldValue,
                        NewValueTemp = audit.NewValue,
                        UpdateMachineName = audit.UpdateMachineName
                    })
                .ToList();
        }
    }
}
