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
        /// The store id is read once, when the instance is built. Because each import makes a new
        /// instance, each one picks up the setting current at that time.
        /// </summary>
        int _storeId;

        public AuditLogReportDataService()
        {
            _storeId = ApplicationSettingsHelper.GetStoreId();
        }

        /// <summary>
        /// Both dates are inclusive, by whole day. For example, passing the 5th to the 5th covers
        /// 00:00 through the end of the 5th, whatever time parts were passed in.
        /// </summary>
        public IEnumerable<PciAuditLogReportUIModel> GetPciAuditLogReport(DateTime startDate, DateTime endDate)
        {
            var StartDate = startDate.Date;
            var EndDate = endDate.Date.EndOfDay(); //set to the end of the day

            // The employee name is formatted as "Last, First" with both parts trimmed. ToList runs
            // the query here, before any caller enumerates the results.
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
    }
}
