/*
 * Loads accounts-payable postings from the Accounting.getAPPosting stored procedure and maps them
 * into IAccountPayable objects, each carrying its line entries. Both public methods call one
 * private query: one filters by a date range, the other by vendor invoice id or sales order id.
 * The procedure's first result table holds one header row per payable and its second holds the
 * line rows. A DataRelation links the two tables, so each header's child rows become its
 * AccountPayableEntry list. The store id from application settings is added to every call, so
 * results are limited to the current store.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel.Composition;
using System.Linq;
using System.Collections.Generic;
using System.Transactions;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Accounting.Interfaces;
using AxisBusinessService.Accounting.Model;
using AccountPayableEntry = AxisBusinessService.Accounting.Model.AccountPayable.AccountPayableEntry;
using AxisBusinessService.Interfaces;
using AxisBusinessService.Interfaces.InvoicingServices;
using AxisBusinessService.Model;
using AxisConstantLibrary;
using AxisConstantLibrary.Accounting;
using AxisDataService.Interfaces;
using AxisDataService.Interfaces.Accounting;
using AxisExceptionTypes;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Accounting.Implementation
{
    [Export(typeof(IAccountPayableDataCollectorService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AccountPayableDataCollectorService
        : BusinessServiceBase, IAccountPayableDataCollectorService
    {
        /// <summary>
        /// Gets the account payables by date
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>

        public List<IAccountPayable> GetAccountPayablesBydate(DateTime startDate, DateTime endDate)
        {
            // Passes null ids, so only the date parameters reach the procedure; the private method
            // then stretches endDate to the end of its day.
            return GetAccountPayables(null, null, startDate, endDate);
        }

        /// <summary>
        /// Gets the account payables by id
        /// </summary>
        /// <param name="vendorInvoiceId">The vendor invoice id.</param>
        /// <param name="salesOrderId">The sales order id.</param>
        /// <returns></returns>
        public List<IAccountPayable> GetAccountPayablesById(long? vendorInvoiceId, long? salesOrderId)
        {
            // Passes null dates, so no date parameters are sent. If both ids are given, both are
            // sent, but the relation is built on the vendor invoice id alone.
            return GetAccountPayables(vendorInvoiceId, salesOrderId, null, null);
        }

        /// <summary>
        /// Any mix of null arguments is accepted; a null argument leaves its parameter out of the
        /// procedure call.
        /// </summary>
        private List<IAccountPayable> GetAccountPayables(long? vendorInvoiceId, long? salesOrderId, DateTime? startDate, DateTime? endDate)
        {
            var stordId = ApplicationSettingsHelper.GetStoreId();
            var ds = new DataSet();
            if (startDate.HasValue)
            {
                // Truncating to midnight makes the range include the whole first day.
                startDate = startDate.Value.Date;
            }
            if (endDate.HasValue)
            {
                // Moves the end to one millisecond before the next midnight, so an end of 14:30
                // becomes 23:59:59.999 on the same day and the whole end day is covered.
                endDate = endDate.Value.Date.AddDays(1).AddMilliseconds(-1);
            }
            if (endDate.HasValue && startDate.HasValue)
            {
                // TimeSpan.Days truncates toward zero. An end two days before the start gives a
                // difference of minus one day and a millisecond, so Days is -1 and the method
                // returns. An end on the day before the start gives -1 ms, so Days is 0 and the
                // query still runs.
                if ((endDate.Value - startDate.Value).Days < 0)
                {
                    // Returns before any connection is created.
                    return Enumerable.Empty<IAccountPayable>().ToList();
                }
            }
            // The Entity Framework context is used only to obtain its connection string; the query
            // itself runs through plain ADO.NET.
            using (var entity = new TALLARIOEntities())
            {
                using (var connection = new SqlConnection(entity.Database.Connection.ConnectionString))
                {
                    using (var command = new SqlCommand("Accounting.getAPPosting", connection))
                    {
                        command.CommandType = CommandType.StoredProcedure;
                        if (startDate.HasValue)
                        {
                            command.Parameters.Add(new SqlParameter("@startDate", SqlDbType.DateTime)).Value = startDate.Value;
                        }
                        if (endDate.HasValue)
                        {
                            command.Parameters.Add(new SqlParameter("@endDate", SqlDbType.DateTime)).Value = endDate.Value; ;
                        }
                        if (vendorInvoiceId.HasValue)
                        {
                            command.Parameters.Add(new SqlParameter("@VendorInvoiceId", SqlDbType.Int)).Value = vendorInvoiceId.Value;
                        }
                        if (salesOrderId.HasValue)
                        {
                            command.Parameters.Add(new SqlParameter("@SalesOrderId", SqlDbType.Int)).Value = salesOrderId.Value;
                        }

                        command.Parameters.Add(new SqlParameter("@StoreId", SqlDbType.Int)).Value = stordId;
                        command.Parameters.Add(new SqlParameter("@ReturnSet", SqlDbType.TinyInt)).Value = 1;
                        // Fill opens the closed connection itself and closes it again when it
                        // finishes, so no explicit Open is needed.
                        var da = new SqlDataAdapter(command);
                        da.Fill(ds);
                        // The relation is built on the key that was passed in. When neither id is
                        // given, it is built on the invoice id and sales order id together.
                        if (vendorInvoiceId.HasValue)
                        {
                            // This constructor creates constraints, so Add throws if
                            // VendorInvoiceID values repeat in the header table or if a line value
                            // has no matching header.
                            var relation = new DataRelation("InvoiceIdRelation", ds.Tables[0].Columns["VendorInvoiceID"],
                                                            ds.Tables[1].Columns["VendorInvoiceID"]);

                            ds.Relations.Add(relation);
                        }
                        else if (salesOrderId.HasValue)
                        {
                            var relation = new DataRelation("InvoiceIdRelation", ds.Tables[0].Columns["SalesOrderID"],
                                                            ds.Tables[1].Columns["SalesOrderID"]);

                            ds.Relations.Add(relation);
                        }
                        else
                        {
                            // Passing false skips the unique and foreign-key constraints, so
                            // duplicate id pairs in the header table don't make Add throw. A line
                            // matches a header only when both its invoice id and its sales order
                            // id are equal to the header's.
                            var relation = new DataRelation("InvoiceIdRelation",
                                                            new[] { ds.Tables[0].Columns["VendorInvoiceID"], ds.Tables[0].Columns["SalesOrderID"] },
                                                            new[] { ds.Tables[1].Columns["VendorInvoiceID"], ds.Tables[1].Columns["SalesOrderID"] },
                                                            false);

                            ds.Relations.Add(relation);
                        }
                    }
                }
            }

            var accountPayables = new List<IAccountPayable>();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                var apLines = new List<IAccountPayableLine>();
                // All three branches use this relation name, so the lookup works whichever key was
                // chosen.
                var rows = row.GetChildRows("InvoiceIdRelation");

                // These names differ in case from the relation's "VendorInvoiceID"; DataRow column
                // lookup falls back to a case-insensitive match.
                var invoiceId = row["VendorInvoiceId"];
                var salesId = row["SalesOrderId"];
                var accType = row["VendorAccountingTypeAssociationId"];
                rows.ToList().ForEach(invoiceLine =>
                {
                    // Each child row becomes one entry. A DBNull in InvoiceCost or
                    // DeptDescriptorId makes the conversion throw and aborts the whole call.
                    apLines.Add(new AccountPayableEntry()
                    {
                        Account = invoiceLine["Department"].ToString(),
                        Amount = Convert.ToDecimal(invoiceLine["InvoiceCost"].ToString()),
                        DepartmentId = Convert.ToInt32(invoiceLine["DeptDescriptorId"]),
                        InventoryAccountingId = invoiceLine["InventoryAccountingId"].ToString()
                    });

                });

                // Only the association id and the two order ids are treated as nullable: they map
                // DBNull to Guid.Empty or null. The other numeric, date and Guid columns are
                // converted directly and throw on DBNull. IsMultistoreTransfer is true for any
                // nonzero byte.
                accountPayables.Add(new Model.AccountPayable
                {
                    VendorId = Convert.ToInt32(row["VendorId"]),
                    VendorName = row["VendorName"].ToString(),
                    Terms = row["InvoiceTerms"].ToString(),
                    InvoiceNumber = row["InvoiceReferenceNumber"].ToString(),
                    InvoiceTotal = Convert.ToDecimal(row["InvoiceAmount"]),
                    ShippingAmount = Convert.ToDecimal(row["InvoiceShippingAmount"]),
                    DiscountAmount = Convert.ToDecimal(row["InvoiceUnappliedDiscountAmount"]),
                    VendorAccountingCode = row["VendorAccountingCode"].ToString(),
                    VendorAccountingTypeAssociationId = accType is DBNull ? Guid.Empty : (Guid)accType,
                    DiscountAccountingCode = row["DiscountAccountingCode"].ToString(),
                    ShippingAccountingCode = row["ShippingAccountingCode"].ToString(),
                    InvoiceDate = DateTime.Parse(row["InvoiceDate"].ToString()),
                    DueDate = DateTime.Parse(row["InvoiceDueDate"].ToString()),
                    AccountPayableEntries = apLines,
                    SalesOrderID = salesId is DBNull ? (long?)null : Convert.ToInt64(salesId),
                    ApPostingId = new Guid(row["ApPostingId"].ToString()),
                    VendorInvoiceId = invoiceId is DBNull ? (long?)null : Convert.ToInt64(invoiceId),
                    Notes = row["Notes"].ToString(),
                    VendorOrderNo = row["VendorOrderNo"].ToString(),
                    PurchaseOrderNumber = row["PurchaseOrderNumber"].ToString(),
                    IsMultistoreTransfer = Convert.ToByte((row["IsMultistoreTransfer"])) != 0,
                    Memo = row["InvoiceMemo"].ToString()
                });
            }
            // Holds one payable per header row, in the order the procedure returned them.
            return accountPayables;
        }
    }
}
