/*
 * Builds one general-ledger object per calendar day in a date range and fills them from a stored
 * procedure's two result sets for the current store. GetGeneralLedger makes the empty day ledgers
 * first, then GetGeneralLedgerEntries runs the procedure on its own SqlConnection into a DataSet.
 * PopulateGeneralLedgerListWithDataSet then attaches each line-item row to its day's ledger, and
 * copies header fields and transaction ids from the day's first row. ConvertGlPostItemToGlPostItem
 * maps a populated line item back to a GlPostingItem entity; it reads the item's parent ledger,
 * which the populate step sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using System.Linq;
using TALLARIO.DataLayer;
using Dortador.Entity.Deployment.Entities;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Accounting.Interfaces;
using AxisBusinessService.Accounting.Model;
using AxisConstantLibrary;
using AxisConstantLibrary.Accounting;
using AxisConstantLibrary.Accounting.Interfaces;
using AxisExceptionTypes;
using Axis.Shared.Interfaces;
using Axis.Shared.Models;
using GeneralLedger = AxisBusinessService.Accounting.Model.GeneralLedger;
using GeneralLedgerItem = AxisBusinessService.Accounting.Model.GeneralLedger.GeneralLedgerItem;
using System.Data.SqlClient;

namespace AxisBusinessService.Accounting.Implementation
{
    /// <summary>
    /// Exported through MEF for IGeneralLedgerDataCollectorService; NonShared gives every import
    /// its own instance.
    /// </summary>
    [Export(typeof(IGeneralLedgerDataCollectorService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class GeneralLedgerDataCollectorService : BusinessServiceBase, IGeneralLedgerDataCollectorService
    {
        #region Fields

        /// <summary>
        /// Taken from the base class's ApplicationSettingsHelper in the constructor;
        /// GetGeneralLedger uses it only to read the store id passed to the stored procedure.
        /// </summary>
        protected IApplicationSettingsHelper _applicationSettingsHelper;

        /// <summary>
        /// Converts <see cref="IGeneralLedgerItem"/> to <see cref="IGlPostingItem"/>.
        /// </summary>
        /// <param name="glItem">The <see cref="IGeneralLedgerItem"/> to be converted.</param>
        /// <param name="accountTypeAssociation">The <see cref="IAccountTypeAssociation"/>.</param>
        /// <returns>An <see cref="IGlPostingItem"/> instance.</returns>
        public IGlPostingItem ConvertGlPostItemToGlPostItem(IGeneralLedgerItem glItem,
            IAccountTypeAssociation accountTypeAssociation)
        {
            // LocalSystemId is left null and AccountTypeId is the enum narrowed to a byte.
            // GlPostingId comes from glItem.GeneralLedger, so that parent reference must already
            // be set.
            return new Dortador.Entity.Deployment.Entities.GlPostingItem()
            {
                AccountTypeId = (byte)glItem.AccountType,
                Amount = glItem.Amount,
                AccountingTypeAssociationId = accountTypeAssociation.AccountingTypeAssociationId,
                GlPostingId = glItem.GeneralLedger.GeneralLedgerId,
                GlPostingItemId = glItem.GeneralLedgerItemId,
                LocalSystemId = null,
                PostingType = glItem.PostType,
            };
        }

        #endregion

        #region Constructors and Destructor

        public GeneralLedgerDataCollectorService()
        {
            _applicationSettingsHelper = ApplicationSettingsHelper;
        }

        #endregion

        #region Implementation of IGeneralLedgerDataCollectorService

        /// <summary>
        /// Gets the general ledger for the specified transaction date.
        /// </summary>
        /// <param name="startDate">The transaction start date.</param>
        /// <param name="endDate">The transaction end date.</param>
        /// <returns>A <see cref="List<IGeneralLedger>"/> GL Listing.</returns>
        public List<IGeneralLedger> GetGeneralLedger(DateTime startDate, DateTime endDate)
        {
            var storeId = _applicationSettingsHelper.GetStoreId();
            // Truncating here makes the generated EntryDate keys fall on midnight, matching the
            // dates parsed from the result rows.
            startDate = startDate.Date;

            DataSet entries;
            // The span is measured from startDate (already truncated to midnight) to endDate's
            // midnight, so same-day start and end give 0 and yield one ledger.
            // Example: 1st to 3rd gives 2, so three ledgers.
            var daysDiff = (endDate.Date - startDate).Days;
            // An end date before the start date returns an empty list without querying the
            // database.
            if (daysDiff < 0) return Enumerable.Empty<IGeneralLedger>().ToList();

            // Each ledger starts with only EntryDate set; days with no rows stay in the list
            // empty.
            var glLedgerList = Enumerable.Range(0, 1 + daysDiff)
                .Select(e => new GeneralLedger { EntryDate = startDate.AddDays(e) }).ToList<IGeneralLedger>();

            // The context is used only to obtain a connection string and is disposed once the
            // DataSet is filled.
            using (var context = new TALLARIOEntities())
            {
                entries = GetGeneralLedgerEntries(startDate, endDate, storeId, context);
            }

            PopulateGeneralLedgerListWithDataSet(entries, glLedgerList);


            return glLedgerList;
        }

        #endregion

        #region Private and Protected Methods

        /// <summary>
        /// Expects Tables[0] to hold line-item rows carrying both line and header columns, and
        /// Tables[1] to hold GlPostingId/TransactionID pairs.
        /// </summary>
        private void PopulateGeneralLedgerListWithDataSet(DataSet glEntries, IEnumerable<IGeneralLedger> glLedgerList)
        {
            // Unless there are exactly two tables and both have rows, every ledger is left as
            // created.
            if (glEntries.Tables.Count != 2 || glEntries.Tables[0].Rows.Count == 0 ||
                glEntries.Tables[1].Rows.Count == 0) return;

            // Keys are unique because the caller generates one ledger per distinct day.
            var glLedgerLookup = glLedgerList.ToDictionary(n => n.EntryDate);
            var glLineItemsRows = glEntries.Tables[0].Rows;

            foreach (DataRow dr in glLineItemsRows)
            {
                var newItem = new GeneralLedgerItem()
                {
                    AccountingTypeAssociationId = (dr["AccountingTypeAssociationId"] == DBNull.Value)
                        ? Guid.Empty
                        : new Guid(dr["AccountingTypeAssociationId"].ToString()),
                    AccountType =
                        (AccountingAccountType)
                            Enum.Parse(typeof(AccountingAccountType), dr["AccountTypeId"].ToString()),
                    Amount = Convert.ToDecimal(dr["Amount"].ToString()),
                    GeneralLedgerItemId = new Guid(dr["GlPostingItemId"].ToString()),
                    LocalSystemId = dr["LocalSystemId"].ToString(),
                    PostType =
                        (AccountPostType)
                            Enum.Parse(typeof(AccountPostType), dr["PostType"].ToString()),
                    Notes = dr["Notes"].ToString()
                };

                // DebitCredit may be null on a new item, so it is created before either side is
                // assigned.
                if (newItem.DebitCredit == null)
                {
                    newItem.DebitCredit = new DebitCredit();
                }

                // Only the side matching PostType receives the amount; any other post type leaves
                // both sides unset.
                switch (newItem.PostType)
                {
                    case AccountPostType.Credit:
                        newItem.DebitCredit.Credit = Convert.ToDecimal(dr["Amount"].ToString());
                        break;
                    case AccountPostType.Debit:
                        newItem.DebitCredit.Debit = Convert.ToDecimal(dr["Amount"].ToString());
                        break;
                }

                // The row's EntryDate must equal one of the ledger dates exactly, or the
                // dictionary indexer throws.
                var entryDate = Convert.ToDateTime(dr["EntryDate"].ToString());
                glLedgerLookup[entryDate].GeneralLedgerItems.Add(newItem);
                newItem.GeneralLedger = glLedgerLookup[entryDate];

                // A non-empty transaction list marks a ledger whose header has already been
                // filled. If Tables[1] has no rows for that posting, the list stays empty, and
                // each later row of that day overwrites the header again.
                if (glLedgerLookup[entryDate].TransactionIdList.Count > 0) continue;

                glLedgerLookup[entryDate].GeneralLedgerId = new Guid(dr["GlPostingId"].ToString());
                // A null PostDate is stored as DateTime.MinValue.
                glLedgerLookup[entryDate].PostDate = dr["PostDate"] == DBNull.Value
                    ? DateTime.MinValue
                    : Convert.ToDateTime(dr["PostDate"].ToString());
                glLedgerLookup[entryDate].PostStatus =
                    (JournalEntryPostStatus)
                        Enum.Parse(typeof(JournalEntryPostStatus), dr["PostStatus"].ToString());
                glLedgerLookup[entryDate].Notes = dr["Notes"].ToString();

                var entry = glLedgerLookup[entryDate];
                // The "D" format gives the hyphenated Guid without braces, compared as a string
                // against the GlPostingId column of the second table.
                glEntries.Tables[1].Select("GlPostingId = '" + entry.GeneralLedgerId.ToString("D") + "'")
                    .ToList()
                    .ForEach(transactionRow =>
                        entry.TransactionIdList.Add(
                            Convert.ToInt32(transactionRow["TransactionID"].ToString())));
            }
        }

        private DataSet GetGeneralLedgerEntries(DateTime startDate, DateTime endDate, int storeId,
            AxisBaseDataLayer.IDbContext context)
        {
            var glEntries = new DataSet();
            // A separate SqlConnection is opened from the context's connection string rather than
            // using the context's own connection.
            using (var sqlConn = new SqlConnection(context.Database.Connection.ConnectionString))
            {
                using (
                    var cmd =
                        new SqlCommand("Accounting.getDebitsCreditsByDate", sqlConn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Both dates are sent as SQL date values, so any time of day is dropped.
                    cmd.Parameters.Add(new SqlParameter("@startDate", SqlDbType.Date)).Value = startDate.Date;
                    cmd.Parameters.Add(new SqlParameter("@endDate", SqlDbType.Date)).Value = endDate.Date;
                    cmd.Parameters.Add(new SqlParameter("@storeId", SqlDbType.Int)).Value = storeId;
                    // A null transaction id and displayByDate of 1 are fixed for every call.
                    cmd.Parameters.Add(new SqlParameter("@transactionId", SqlDbType.Int)).Value = DBNull.Value;
                    cmd.Parameters.Add(new SqlParameter("@displayByDate", SqlDbType.TinyInt)).Value = 1;

                    // Timeout is in seconds (ten minutes), allowing for long date ranges.
                    cmd.CommandTimeout = 600;

                    var da = new SqlDataAdapter(cmd);
                    // Fill opens and closes the connection itself; each result set becomes one
                    // table, in order.
                    da.Fill(glEntries);
                }
            }

            return glEntries;
        }

        #endregion
    }
}
