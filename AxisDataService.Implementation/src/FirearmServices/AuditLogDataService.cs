/*
 * Reads the firearm audit trail for the configured company and store. The settings come in through
 * the importing constructor and are kept for every query. GetAuditLogs opens its own database
 * context and selects active firearm audit rows. It maps each row to an AuditLogModel and returns
 * the results as an observable collection.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;

using TALLARIO.DataLayer;

using FenveNor.Services.Core.Configuration;

using AxisDataService.Interfaces.FirearmServices;

using AxisBusinessService.Model.Firearms;

using Axis.Shared.Common.Helpers;

namespace AxisDataService.Implementation.FirearmServices
{
    /// <summary>
    /// This service provides methods for interfacing with the GunSafe Audit Log Data Access Services by the UIRequestProcessorService
    /// </summary>
    [Export(typeof(IAuditLogDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AuditLogDataService : IAuditLogDataService
    {
        /// <summary>
        /// Supplies CompanyId and StoreId, which are read each time GetAuditLogs builds its filter.
        /// </summary>
        private readonly ICompanyStoreSettings _companyStoreSettings;

        [ImportingConstructor]
        public AuditLogDataService(ICompanyStoreSettings companyStoreSettings)
        {
            _companyStoreSettings = companyStoreSettings;
        }

        public ObservableCollection<AuditLogModel> GetAuditLogs()
        {
            using (var context = new TALLARIOEntities())
            {
                // A row passes only if it matches both the configured company and store and is an
                // active firearm audit. RecordID becomes LogNumber and UpdateUserID becomes
                // EmployeeID.
                var audits = context.Audits.Where(ad => ad.CompanyID == _companyStoreSettings.CompanyId && ad.StoreID == _companyStoreSettings.StoreId &&
                                                        ad.Active && ad.IsFirearmAudit).Select(ad => new AuditLogModel
                                                        {
                                                            TableName = ad.TableName,
                                                            ColumnName = ad.ColumnName,
                                                            LogNumber = ad.RecordID,
                                                            PreviousValue = ad.OldValue,
                                                            NewValue = ad.NewValue,
                                                            EmployeeID = ad.UpdateUserID,
                                                            AuditDateTime = ad.UpdateDateTime,
                                                            MachineName = ad.UpdateMachineName
                                                        });

                // The query is deferred, so it has to be enumerated here, before the using block
                // disposes the context.
                return audits.ToObservableCollection();
            }
        }
    }
}
