/*
 * Loads accounting adjustments together with their line items, either for a range of creation days
 * or for one adjustment id, and maps single items to posting items. Each public GetAdjustment
 * first reads the matching adjustment ids through Entity Framework into empty AdjustmentData
 * shells. It then runs a raw SQL join of adjustment, item, account type association and employee
 * rows into a DataSet. PopulateAdjustmentListWithDataSet fills each shell's header fields and item
 * list from those rows, matching them by AdjustmentId. The shells must be loaded before the rows,
 * because rows are looked up in a dictionary built from them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using AxisBusinessService.Accounting.Interfaces;
using AxisBusinessService.Accounting.Model;
using Dortador.Entity.Deployment.Entities;
using Axis.Shared.Interfaces;
using AxisConstantLibrary.Accounting.Interfaces;
using AxisBaseBusinessService.Implementation;
using TALLARIO.DataLayer;
using System.Data;

namespace AxisBusinessService.Accounting.Implementation
{
    /// <summary>
    /// Exported with a NonShared creation policy, so each import receives its own instance and its
    /// own settings helper reference.
    /// </summary>
    [Export(typeof(IAdjustmentDataCollectorService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AdjustmentDataCollectorService : BusinessServiceBase, IAdjustmentDataCollectorService
    {
        protected IApplicationSettingsHelper _applicationSettingsHelper;

        /// <summary>
        /// The association id comes from the accountTypeAssociation argument, not from the item,
        /// and LocalSystemId is always left null on the result.
        /// </summary>
        public IAdjustmentPostingItem ConvertAdjustmentToAdjustmentItem(IAdjustmentItem glItem, IAccountTypeAssociation accountTypeAssociation)
        {
            return new AdjustmentPostingItem
            {
                AccountTypeId = (byte)glItem.AccountType,
                Amount = glItem.Amount,
                AccountingTypeAssociationId = accountTypeAssociation.AccountingTypeAssociationId,
                adjustmentID = glItem.Adjustment.AdjustmentId,
                AdjustmentItemId = glItem.AdjustmentItemId,
                LocalSystemId = null,
                PostingType = glItem.PostType
            };
        }

        /// <summary>
        /// Captures the base class ApplicationSettingsHelper once, when the service is constructed.
        /// </summary>
        public AdjustmentDataCollectorService()
        {
            _applicationSettingsHelper = ApplicationSettingsHelper;
        }

        /// <summary>
        /// Widens the range to whole days: endDate becomes the last millisecond of its day, so a
        /// range whose start and end fall on the same day covers 00:00:00.000 through 23:59:59.999
        /// of that day.
        /// </summary>
        public List<IAdjustment> GetAdjustment(DateTime startDate, DateTime endDate)
        {
            var localId = _applicationSettingsHelper.GetStoreId();
            startDate = startDate.Date;
            endDate = endDate.Date.AddDays(1);
            endDate = endDate.AddMilliseconds(-1);

            // TimeSpan.Days truncates toward zero. An end day one day before the start gives -1 ms
            // and Days 0, so the queries still run and match nothing; only a gap of two or more
            // days returns early.
            if ((endDate - startDate).Days < 0)
                return Enumerable.Empty<IAdjustment>().ToList();

            using (var context = new TALLARIOEntities())
            {
                // The Entity Framework filter uses the same inclusive start bound as the SQL row
                // query, so an adjustment created exactly at midnight on the start date has a
                // matching key.
                var filteredStoreLocations = context.Adjustment
                    .Where(a => a.CreatedDate >= startDate && a.CreatedDate < endDate)
                    .Select(a => new AdjustmentData{AdjustmentId = a.AdjustmentId});

                // Materialises only the ids; every other field of each AdjustmentData is filled
                // later from the SQL rows.
                var adjustmentList = filteredStoreLocations.ToList<IAdjustment>();
                var glEntries = GetAdjustmentEntries(startDate, endDate, localId);
                PopulateAdjustmentListWithDataSet(glEntries, adjustmentList);
                return adjustmentList;
            }
        }


        /// <summary>
        /// Returns a list with one adjustment, or an empty list when no adjustment has that id.
        /// </summary>
        public List<IAdjustment> GetAdjustment(Guid AdjustmentId)
        {
            var localId = _applicationSettingsHelper.GetStoreId();
            using (var context = new TALLARIOEntities())
            {
                var filteredStoreLocations = context.Adjustment
                    .Where(a => a.AdjustmentId == AdjustmentId)
                    .Select(a => new AdjustmentData { AdjustmentId = a.AdjustmentId });

                var adjustmentList = filteredStoreLocations.ToList<IAdjustment>();
                var glEntries = GetAdjustmentEntries(AdjustmentId, localId);
                PopulateAdjustmentListWithDataSet(glEntries, adjustmentList);
                return adjustmentList;
            }
        }
        /// <summary>
        /// Adjustments with no item rows keep only their id, because the early return and the
        /// per-row loop both leave them untouched.
        /// </summary>
        private void PopulateAdjustmentListWithDataSet(DataSet glEntries, IEnumerable<IAdjustment> AdjustmentList)
        {
            // If there are no entries, just return, we are done.
            if (glEntries.Tables[0].Rows.Count == 0)
                return;

            // Keys the adjustments by id so that each row can find the adjustment it belongs to.
            var adjustments = AdjustmentList.ToDictionary(n => n.AdjustmentId);

            foreach (DataRow row in glEntries.Tables[0].Rows)
            {
                var item = new AdjustmentData.AdjustmentItem();
                // A missing association arrives as DBNull from the left join and is stored as
                // Guid.Empty.
                item.AccountingTypeAssociationId =
                    row["AccountingTypeAssociationId"] == DBNull.Value
                        ? Guid.Empty
                        : new Guid(row["AccountingTypeAssociationId"].ToString());
                // Enum.Parse accepts the numeric text produced by the query, including its
                // fallback account type values.
                item.AccountType =
                    (AxisConstantLibrary.AccountingAccountType)
                        Enum.Parse(typeof (AxisConstantLibrary.AccountingAccountType), row["AccountTypeId"].ToString());
                item.Amount = Convert.ToDecimal(row["Amount"].ToString());
                item.AdjustmentItemId = new Guid(row["AdjustmentItemId"].ToString());
                item.LocalSystemId = row["LocalSystemId"].ToString();
                item.PostType =
                    (AxisConstantLibrary.Accounting.AccountPostType)
                        Enum.Parse(typeof (AxisConstantLibrary.Accounting.AccountPostType), row["PostType"].ToString());
                item.CreatedEmployeeName = row["EmployeeName"].ToString();
                // A DebitCredit is created only when the new item has none yet.
                if (item.DebitCredit == null)
                    item.DebitCredit = new DebitCredit();
                // The amount goes to Credit or Debit according to PostType; any other post type
                // leaves both sides unset.
                switch (item.PostType)
                {
                    case AxisConstantLibrary.Accounting.AccountPostType.Credit:
                        item.DebitCredit.Credit = Convert.ToDecimal(row["Amount"].ToString());
                        break;
                    case AxisConstantLibrary.Accounting.AccountPostType.Debit:
                        item.DebitCredit.Debit = Convert.ToDecimal(row["Amount"].ToString());
                        break;
                }

                // The SQL returns EntryDate as text in style 101 (mm/dd/yyyy), parsed with that
                // exact format.
                var entryDate = DateTime.ParseExact(row["EntryDate"].ToString(), "MM/dd/yyyy", CultureInfo.InvariantCulture);
                var id = new Guid(row["AdjustmentId"].ToString());
                adjustments[id].AdjustmentItems.Add(item);
                item.Adjustment = adjustments[id];
                // The header fields are written again for every item row of the same adjustment;
                // all those rows carry the same header values, so the last one written is the
                // result.
                adjustments[id].AdjustmentId = new Guid(row["AdjustmentId"].ToString());
                // An unposted adjustment with a null PostDate gets DateTime.MinValue.
                adjustments[id].PostDate = row["PostDate"] == DBNull.Value
                    ? DateTime.MinValue
                    : Convert.ToDateTime(row["PostDate"].ToString());
                adjustments[id].PostStatus = (AxisConstantLibrary.Accounting.JournalEntryPostStatus)
                        Enum.Parse(typeof(AxisConstantLibrary.Accounting.JournalEntryPostStatus), row["PostStatus"].ToString());
                adjustments[id].AdjustmentName = row["AdjustmentName"].ToString();
                adjustments[id].CreatedEmployeeName = row["EmployeeName"].ToString();
                adjustments[id].Notes = row["Notes"].ToString();
                 adjustments[id].EntryDate = entryDate;
            }
        }

        /// <summary>
        /// Entity Framework is used here only to obtain the connection string; the query runs on a
        /// separate SqlConnection, which SqlDataAdapter.Fill opens and closes itself.
        /// </summary>
        private DataSet GetAdjustmentEntries(DateTime startDate, DateTime endDate, int storeId)
        {

            var adjustmentEntries = new DataSet();
            using (var entities = new TALLARIOEntities())
            {
                using (var conn = new SqlConnection(entities.Database.Connection.ConnectionString))
                {
                    // Inner joins drop adjustments that have no items, and only rows with Active =
                    // 1 are returned. When the association is missing, the CASE picks the fallback
                    // account type from LocalSystemId; a null LocalSystemId makes the comparison
                    // unknown, so it takes the ELSE branch. If the employee is missing, the
                    // concatenated name is NULL and later reads as an empty string.
                    using (var cmd =
                        new SqlCommand(
                            @"Select a.AdjustmentId
                                                    ,a.PostStatus
                                                    ,a.PostDate
                                                    ,ai.AdjustmentItemId
                                                    ,CONVERT(varchar,a.EntryDate,101) as EntryDate
                                                    ,ai.AccountingTypeAssociationId
                                                    ,Case When ai.LocalSystemId <> '4400'
                                                            Then ISNULL(at.AccountTypeId,7)
                                                            Else ISNULL(at.AccountTypeId,1)
                                                    End as AccountTypeId
                                                    ,ai.LocalSystemId
                                                    ,ai.PostType
                                                    ,Round(ai.Amount,2) AS Amount
                                                    ,AdjustmentName
                                                    ,e.LastName + ', ' + e.FirstName as EmployeeName
                                                    ,a.Notes
                                                    from Accounting.Adjustment a
                                                    Join Accounting.AdjustmentItem ai on a.AdjustmentId = ai.AdjustmentId
                                                    Left Join Accounting.AccountTypeAssociation at on at.AccountingTypeAssociationId = ai.AccountingTypeAssociationId
                                                    LEFT JOIN Employee e on a.CreatedEmployeeId = e.employeeid
                                                    Where a.CreatedDate >= @startDate and a.CreatedDate <= @endDate
                                                    and a.Active = 1",
                            conn
                            ))
                    {
                        // Passing the end as DateTime2 keeps its millisecond precision, so the
                        // upper bound stays at the last millisecond of the end day.
                        cmd.Parameters.Add("@startDate", SqlDbType.DateTime).Value = startDate;
                        cmd.Parameters.Add("@endDate", SqlDbType.DateTime2).Value = endDate;
                        // The timeout is in seconds, so a single query may run for up to ten
                        // minutes.
                        cmd.CommandTimeout = 600;
                        var da = new SqlDataAdapter(cmd);
                        da.Fill(adjustmentEntries);
                    }

                }
            }

            return adjustmentEntries;
        }


        /// <summary>
        /// Runs the same join as the date-range overload, filtered by one adjustment id instead of
        /// by creation date.
        /// </summary>
        private DataSet GetAdjustmentEntries(Guid AdjustmentId, int storeId)
        {

            var adjustmentEntries = new DataSet();
            using (var entities = new TALLARIOEntities())
            {
                using (var conn = new SqlConnection(entities.Database.Connection.ConnectionString))
                {
                    using (var cmd =
                        new SqlCommand(
                            @"Select a.AdjustmentId
                                                    ,a.PostStatus
                                                    ,a.PostDate
                                                    ,ai.AdjustmentItemId
                                                    ,CONVERT(varchar,a.EntryDate,101) as EntryDate
                                                    ,ai.AccountingTypeAssociationId
                                                    ,Case When ai.LocalSystemId <> '4400'
                                                            Then ISNULL(at.AccountTypeId,7)
                                                            Else ISNULL(at.AccountTypeId,1)
                                                    End as AccountTypeId
                                                    ,ai.LocalSystemId
                                                    ,ai.PostType
                                                    ,Round(ai.Amount,2) AS Amount
                                                    ,AdjustmentName
                                                    ,e.LastName + ', ' + e.FirstName as EmployeeName
                                                    ,Notes
                                                    from Accounting.Adjustment a
                                                    Join Accounting.AdjustmentItem ai on a.AdjustmentId = ai.AdjustmentId
                                                    Left Join Accounting.AccountTypeAssociation at on at.AccountingTypeAssociationId = ai.AccountingTypeAssociationId
                                                    LEFT JOIN Employee e on a.CreatedEmployeeId = e.employeeid
                                                    Where a.AdjustmentId = @AdjustmentId
                                                    and a.Active = 1",
                            conn
                            ))
                    {
                        cmd.Parameters.Add("@AdjustmentId", SqlDbType.UniqueIdentifier).Value = AdjustmentId;
                        cmd.CommandTimeout = 600;
                        var da = new SqlDataAdapter(cmd);
                        da.Fill(adjustmentEntries);
                    }

                }
            }

            return adjustmentEntries;
        }
    }

}
