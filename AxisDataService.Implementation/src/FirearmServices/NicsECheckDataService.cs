/*
 * Reads and writes NICS E-Check credentials and logs through the inherited DataAccessService,
 * scoping the active-credential and log-list queries to the current CompanyId and StoreId and to
 * active rows. The Create methods only stage entities, and nothing is stored until Commit calls
 * SaveChanges.
 */
using AxisBaseDataService.Implementation;
using AxisDataService.Interfaces.FirearmServices;
using TALLARIO.DataLayer;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBusinessService.Model.Firearms;
using System.Data.Entity;
using Axis.Shared.Common;
using Axis.Shared.Common.Enums;
using System.Linq.Expressions;

namespace AxisDataService.Implementation.FirearmServices
{
    /// <summary>
    /// NonShared tells MEF to build a new instance for each import.
    /// </summary>
    [Export(typeof(INicsECheckDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class NicsECheckDataService : DataServiceBase, INicsECheckDataService
    {
        public NicsECheckCredential GetNicsECheckCredential(int id)
        {
            return DataAccessService.GetById<NicsECheckCredential>(id);
        }

        public NicsECheckCredential GetActiveNicsECheckCredential()
        {
            // Returns null when no active credential exists for this company and store.
            return DataAccessService.All<NicsECheckCredential>().FirstOrDefault(entity => entity.CompanyID == CompanyId && entity.StoreID == StoreId && entity.Active);
        }

        public NicsECheckLog GetNicsECheckLog(long id)
        {
            return DataAccessService.GetById<NicsECheckLog>(id);
        }

        public IEnumerable<NicsECheckLog> GetMany(NicsECheckLogRequestModel request)
        {
            // A null request applies no extra filters, so every active log for the company and
            // store is returned.
            if (request is null)
            {
                request = new NicsECheckLogRequestModel();
            }

            var startDate = request.StartDate is null ? request.StartDate : request.StartDate.Value.Date;
            // The end date becomes midnight of the next day so the strict < below covers the whole
            // end day; EndDate 5 Mar 14:00 becomes 6 Mar 00:00, so a log at 5 Mar 23:59 matches.
            var endDate = request.EndDate is null ? request.EndDate : request.EndDate.Value.Date.AddDays(1);

            // Null or empty SubmittedBy and NtN, and null enum filters, skip their conditions;
            // ToList runs the query at once.
            return DataAccessService.All<NicsECheckLog>().Where(entity => entity.CompanyID == CompanyId && entity.StoreID == StoreId && entity.Active)
                .Where(x => request.SubmittedBy == null || request.SubmittedBy == "" || x.SubmittedBy == request.SubmittedBy)
                .Where(x => startDate == null || x.DateSubmitted >= startDate.Value)
                .Where(x => endDate == null || x.DateSubmitted < endDate.Value)
                .Where(x => request.NtN == null || request.NtN == "" || x.NtN == request.NtN)
                .Where(x => (request.NicsECheckRequestTypeEnum == null) || (x.RequestType == (short)request.NicsECheckRequestTypeEnum.Value))
                .Where(x => (request.NicsECheckResultTypeEnum == null) || (x.Result.Value == (short)request.NicsECheckResultTypeEnum.Value)).ToList();
        }

        public void Create(NicsECheckCredential entity)
        {
            DataAccessService.Add(entity);
        }

        public void Create(NicsECheckLog entity)
        {
            DataAccessService.Add(entity);
        }

        /// <summary>
        /// Saves every entity staged by either Create overload.
        /// </summary>
        public void Commit()
        {
            DataAccessService.SaveChanges();
        }
    }
}
