/*
 * Builds a per-tax-rate sales tax summary for one company and store over a business-date range.
 * GenerateSalesTaxReport reads sold lines from TransactionLines and returned lines from
 * TransactionReturnLines with the same status and date filter. It passes each set to two static
 * helpers: ComputeTotalsByTaxRate totals tax per rate, and TransactionTotalsByTaxRate totals the
 * charged amount per rate. The four resulting sequences become TaxReportLineItem rows that each
 * fill a single amount field, with return figures negated. These rows are then concatenated,
 * regrouped by TaxRateID and enriched with the tax type and percent from TaxRates. The grouping
 * runs in memory after the filtered rows are fetched, and the result is materialized before the
 * database context is disposed.
 */
using FenveNor.Services.Core;
using AutoMapper;
using AxisBusinessService.Implementation.Account;
using AxisBusinessService.Implementation.Dashboard;
using AxisBusinessService.Implementation.Dashboard.Helper;
using AxisBusinessService.Implementation.TaxReport;
using AxisBusinessService.Implementation.Utility;
using AxisBusinessService.Interfaces;
using AxisBusinessService.Storage.Implementation;
using AxisDataService.Implementation;
using AxisExceptionTypes;
using Dashboard.DataTypes.Notifications;
using Dashboard.Helpers;
using DailyCashSummary.Model;
using DashboardDTO;
using IMS.SolbenorPOSJsonConverter;
using VALSAVEX.Common.Infrastructure;
using VALSAVEX.Services.Crypto;
using IMSServices.Advance;
using IMSServices.Exterme.ResponseBuilder;
using InventoryAdjustmentsDTO;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Net.Http.Headers;
using System.ServiceProcess;
using System.Transactions;
using System.Xml.XPath;
using static AXISDataReference.ReturnReasonCodeConstants;
using static AxisBusinessService.Accounting.Implementation.SalesTaxReport;
using static AxisBusinessService.Dashboard.Implementation.DashboardCommonConstants;
using static AxisBusinessService.Implementation.Constants.DashboardConstants;
using static AxisBusinessService.Implementation.Constants.TransactionStatusIDs;
using static AxisBusinessService.Implementation.StoredProcAccessServiceAll;
using static AxisBusinessService.Implementation.StoreReturnSearchHelper;
using static DashboardDTO_AttrbValues;

using Dortador.Common.Utility.Data.SqlClient;
using TALLARIO.DataLayer;
using AxisBusinessService.Accounting.Interfaces;
using AxisBusinessService.API.Interfaces;
using AxisBusinessService.Dashboard.Interfaces;
using AxisBusinessService.File.Implementation;
using AxisBusinessService.Implementation.AutoFIFOReturn;
using AxisBusinessService.Implementation.AutoFIFOReturn.StoreReturn.BaseInterface;
using AxisBusinessService.Implementation.AwardPoints;
using AxisBusinessService.Implementation.Utility.CommonX;
using AxisBusinessService.Implementation.Transaction;
using System.Text.RegularExpressions;
using AxisBusinessService.Utility;
using InferehceAnalytics;
using AxisBusinessService.Implementation.Services.PureMys;
using AxisBusinessService.Implementation.InterfaceAdapters.StoreReturn;
using AxisBusinessService.Implementation.ViewModelMappers;
using Axis.SignalR.Client.Interfaces;
using AXISSignalRMessages;
using AxisBusinessService.Implementation.ViewModelMappers.Dashboard;
using AxisMessages.Constants;
namespace AxisBusinessService.Accounting.Implementation
{
    /// <summary>
    /// Holds no fields, so calls share no state; each report call opens and disposes its own
    /// TALLARIOEntities context.
    /// </summary>
    public class SalesTaxReport
    {
        /// <summary>
        /// For a given transaction, the sum of all taxes from the transaction line items
        /// is taken. Then the sum of the taxes from all of a store's transactions is taken.
        /// </summary>
        private static IEnumerable<TransactionOutputDTO> ComputeTotalsByTaxRate(
            IEnumerable<TransactionInputDTO> query)
        {
            // Because the parameter is typed IEnumerable, these operators bind to LINQ to Objects,
            // so the caller's database query runs once on enumeration and all grouping happens in
            // memory. Tax is first summed per (TransactionID, TaxRateID) and rounded to two
            // places, then those rounded amounts are summed per TaxRateID. Example: transaction 1
            // at rate 5 has line taxes 0.104 and 0.203, giving 0.307 and then 0.31. Transaction 2
            // at rate 5 has 0.125, which Math.Round's default midpoint-to-even rule turns into
            // 0.12. The output row for rate 5 carries 0.43.
            return query

                //# Group transactions within TaxRateID.
                .GroupBy(item => new { item.TransactionID, item.TaxRateID })

                //# Sum taxes (tax line items) within a transaction per TaxRateID in tranaction.
                .Select(g => new
                {
                    g,
                    sumOfTaxesPerTransactionPerRate = Math.Round(g
                        .Select(n => n.TaxAmount)
                        .DefaultIfEmpty(0.0M)
                        .Sum(), 2)
                })

                //# For each store transaction tax rate (unit), create
                //# a group of the same tax rate. Pick only the taxes.
                .Select(a => new
                {
                    a,
                    taxRateAndTaxAmount = new
                    {
                        a.g.Key.TaxRateID,
                        a.sumOfTaxesPerTransactionPerRate
                    }
                })

                //# Group each tax rate in each group of tax rates based on identical tax rates.
                .GroupBy(a => a.taxRateAndTaxAmount.TaxRateID,
                    a => a.taxRateAndTaxAmount)

                //# Sum the amounts in each tax rate group and create TransactionOutputDTO.
                .Select(gg => new TransactionOutputDTO()
                {
                    TaxRateID = gg.Key,
                    TaxTotal = gg
                        .Select(n => n.sumOfTaxesPerTransactionPerRate)
                        .DefaultIfEmpty(0.0M)
                        .Sum()
                });
        }

        /// <summary>
        /// Compute the transaction total per transaction.
        /// Then compute the sum of all transaction totals per TaxRateID
        /// for all transactions in the store.
        /// </summary>
        private static IEnumerable<TransactionTotalOutputDTO> TransactionTotalsByTaxRate(
            IEnumerable<TransactionInputDTO> query)
        {
            // Runs in memory like ComputeTotalsByTaxRate. The second GroupBy keys on a freshly
            // projected sequence, which the default comparer compares by reference. As a result,
            // each TaxRateID group ends up alone in its own outer group, and SelectMany hands that
            // whole rate group on as item2. The net result is the sum of PriceCharged over every
            // line sharing a TaxRateID, with no rounding here. Example: rate 5 lines charged 10.50
            // and 4.25 in one transaction and 3.00 in another give TransactionTotalPerRate 17.75.
            return query

                //# Group all transactions within TaxRateID.
                .GroupBy(item => item.TaxRateID)

                //# Group all transactions in each TaxRateID group per transaction.
                .GroupBy(g => g.Select(x => x.TransactionID))

                //# Create an anonymous gathering of TaxRateID-group and
                //# Total Transaction per TaxRateID-group.
                .SelectMany(gg => gg, (item1, item2) => new { item1, item2 })

                //# Compute Transaction Total for Tax Rate in Transaction.
                .Select(a => new
                {
                    transTotal = a.item2.Select(i => i.PriceCharged).DefaultIfEmpty(0M).Sum(),
                    taxRate = a.item2.Select(i => i.TaxRateID).FirstOrDefault(),
                })

                //# Group transaction totals in TaxRateID group.
                .GroupBy(a => a.taxRate, a => a)

                //# Compute total of transactions in tax rate group.
                .Select(ggg => new TransactionTotalOutputDTO()
                {
                    TaxRateID = ggg.Key,
                    TransactionTotalPerRate = ggg
                        .Select(g => g.transTotal)
                        .DefaultIfEmpty(0M)
                        .Sum()
                });
        }

        /// <summary>
        /// Tax Summary Report
        /// </summary>
        public IQueryable<TaxReportLineItem> GenerateSalesTaxReport(int companyID, int storeID,
            DateTime startDate,
            DateTime stopDate)
        {
            //# set the business date stop time to tomorrows midnight
            //( a midnight that doesnt exist ), and business date to 11:59:59 pm
            if (stopDate.Date == DateTime.Today)
            {
                // The range test below is BusinessDate <= stopDate, so a stop value of today at
                // midnight would drop today's later transactions. Moving it to the next midnight
                // lets every time of today pass. Stop dates other than today are used exactly as
                // given, and the check relies on the server's local clock.
                TimeSpan tMorrow = new TimeSpan(1, 0, 0, 0);
                stopDate = stopDate + tMorrow;
            }

            // Every lookup against db, including the TaxRates lookups inside the final grouping,
            // must run before this block ends; this is why the result is listed before the return.
            using (TALLARIOEntities db = new TALLARIOEntities())
            {
                //Taxtype = vat, gst, etc
                //Taxrateid is individual rate base on taxtypeid
                //Taxauthority is the actual agent collecting, government, county, etc.

                #region AT-3876, AT-3968

                string TranType_Trade = Constants.TransactionTypeIDs.Trade;
                string TranType_Return = Constants.TransactionTypeIDs.Return;

                // Selects sale lines whose own transaction belongs to the company and store and
                // falls inside the business-date range. By operator precedence the status clause
                // reads as closed trades, or closed or retained returns that have no void date.
                // The where clause and projection are translated for the database, while the
                // grouping in ComputeTotalsByTaxRate runs on the fetched rows.
                var linetaxtotals = ComputeTotalsByTaxRate(from item in db.TransactionLines
                                                           where
                                                               item.Transaction.CompanyID == companyID
                                                               && item.Transaction.StoreID == storeID
                                                               && ((item.Transaction.TransactionTypeID == TranType_Trade
                                                               && item.Transaction.TransactionStatusID == Constants.TransactionStatusIDs.Closed)
                                                               || (item.Transaction.TransactionTypeID == TranType_Return
                                                               && (item.Transaction.TransactionStatusID == Constants.TransactionStatusIDs.Closed || item.Transaction.TransactionStatusID == Constants.TransactionStatusIDs.Retained))
                                                               && item.Transaction.VoidedDateEntered == null)
                                                               && (item.Transaction.BusinessDate >= startDate && item.Transaction.BusinessDate <= stopDate)
                                                           orderby item.Transaction.BusinessDate descending
                                                           
                                                           select new TransactionInputDTO()
                                                           {
                                                               // TaxRateID is taken from the parent transaction, so
                                                               // all lines of one transaction fall under the same
                                                               // rate. Of these fields, ComputeTotalsByTaxRate
                                                               // reads TaxAmount, line tax plus price-match tax.
                                                               // PriceCharged includes the line tax and treats a
                                                               // null price-match amount or price-match tax as 0.
                                                               // Example: line total 20.00, tax 1.60, discount 0
                                                               // and both price-match fields null give PriceCharged
                                                               // 21.60.
                                                               IsVoid = item.Transaction.VoidedDateEntered != null ? true : false,
                                                               BusinessDate = item.Transaction.BusinessDate,
                                                               TransactionTypeID = item.Transaction.TransactionTypeID,
                                                               SystemID = item.Transaction.SystemID,
                                                               TransactionNo = item.Transaction.TransactionNo,
                                                               TransactionLineTotal = item.TransactionLineTotal + item.LineItemDiscountAmount + item.LineItemPriceMatchDiscountAmount,
                                                               TransactionID = item.TransactionID,
                                                               TransactionLine = item.TransactionLine,
                                                               RelLineNo = item.RelLineNo,
                                                               ItemID = item.ItemID,
                                                               VoidLineEntryOn = item.VoidLineEntryOn,
                                                               TaxAmount = item.LineItemTaxAmount
                                                                           + item.LineItemPriceMatchTaxAmount,
                                                               PriceCharged =
                                                                item.TransactionLineTotal + item.LineItemTaxAmount + item.LineItemDiscountAmount
                                                               + (item.LineItemPriceMatchAmount == null ? 0 : item.LineItemPriceMatchAmount)
                                                               + (item.LineItemPriceMatchTaxAmount == null ? 0 : item.LineItemPriceMatchTaxAmount),
                                                               TaxRateID = item.Transaction.TaxRateID
                                                           });

                // Same status and date rules as the sale lines, but company and store are matched
                // on the return line's own CompanyID and StoreID rather than on its transaction's.
                var returntaxtotals = ComputeTotalsByTaxRate(from ret in db.TransactionReturnLines
                                                             where
                                                                 ret.CompanyID == companyID
                                                                 && ret.StoreID == storeID
                                                                 && ((ret.Transaction.TransactionTypeID == TranType_Trade
                                                                 && ret.Transaction.TransactionStatusID == Constants.TransactionStatusIDs.Closed)
                                                                 || (ret.Transaction.TransactionTypeID == TranType_Return
                                                                 && (ret.Transaction.TransactionStatusID == Constants.TransactionStatusIDs.Closed || ret.Transaction.TransactionStatusID == Constants.TransactionStatusIDs.Retained))
                                                                 && ret.Transaction.VoidedDateEntered == null)
                                                                 && (ret.Transaction.BusinessDate >= startDate && ret.Transaction.BusinessDate <= stopDate)
                                                             orderby ret.Transaction.BusinessDate descending
                                                             select new TransactionInputDTO()
                                                             {
                                                                 // Return lines have no price-match parts. TaxAmount
                                                                 // is the returned tax alone, and PriceCharged is
                                                                 // return total plus returned tax plus discount, so
                                                                 // refund totals also include tax.
                                                                 IsVoid = ret.Transaction.VoidedDateEntered != null ? true : false,
                                                                 BusinessDate = ret.Transaction.BusinessDate,
                                                                 TransactionTypeID = ret.Transaction.TransactionTypeID,
                                                                 SystemID = ret.Transaction.SystemID,
                                                                 TransactionNo = ret.Transaction.TransactionNo,
                                                                 TransactionID = ret.TransactionID,
                                                                 TransactionLine = ret.TransactionLine,
                                                                 RelLineNo = ret.RelLineNo,
                                                                 ItemID = ret.ItemID,
                                                                 VoidLineEntryOn = ret.VoidLineEntryOn,
                                                                 TransactionLineTotal = ret.TransactionLineReturnTotal,
                                                                 TaxAmount = ret.LineItemTaxReturnAmount,
                                                                 PriceCharged = ret.TransactionLineReturnTotal + ret.LineItemTaxReturnAmount + ret.LineItemDiscountAmount,
                                                                 TaxRateID = ret.Transaction.TaxRateID
                                                             });

                // Each flattened row fills only TaxPayable beside its TaxRateID; the other amount
                // fields keep their defaults until the rows are summed in the final grouping.
                IEnumerable<TaxReportLineItem> linetaxFlattened = from item in linetaxtotals
                                                                  select new TaxReportLineItem()
                                                                  {
                                                                      TaxRateID = item.TaxRateID,
                                                                      TaxPayable = item.TaxTotal
                                                                  };
                // Returned tax is negated so it can be reported as a negative refund, e.g. a 0.43
                // return tax total becomes TaxRefunded -0.43.
                IEnumerable<TaxReportLineItem> returnFlattened = from item in returntaxtotals
                                                                 select new TaxReportLineItem()
                                                                 {
                                                                     TaxRateID = item.TaxRateID,
                                                                     TaxRefunded = -item.TaxTotal
                                                                 };

                // The source query repeats the sale-line filter and projection used above. This
                // time the rows go through TransactionTotalsByTaxRate, so only PriceCharged and
                // TaxRateID shape the result.
                IEnumerable<TransactionTotalOutputDTO> taxableSalesTotalsByTaxRate =
                    TransactionTotalsByTaxRate(from item in db.TransactionLines
                                               where
                                                   item.Transaction.CompanyID == companyID
                                                   && item.Transaction.StoreID == storeID
                                                   && ((item.Transaction.TransactionTypeID == TranType_Trade
                                                   && item.Transaction.TransactionStatusID == Constants.TransactionStatusIDs.Closed)
                                                   || (item.Transaction.TransactionTypeID == TranType_Return
                                                   && (item.Transaction.TransactionStatusID == Constants.TransactionStatusIDs.Closed || item.Transaction.TransactionStatusID == Constants.TransactionStatusIDs.Retained))
                                                   && item.Transaction.VoidedDateEntered == null)
                                                   && (item.Transaction.BusinessDate >= startDate && item.Transaction.BusinessDate <= stopDate)
                                               orderby item.Transaction.BusinessDate descending
                                               select new TransactionInputDTO()
                                               {
                                                   IsVoid = item.Transaction.VoidedDateEntered != null ? true : false,
                                                   BusinessDate = item.Transaction.BusinessDate,
                                                   TransactionTypeID = item.Transaction.TransactionTypeID,
                                                   SystemID = item.Transaction.SystemID,
                                                   TransactionNo = item.Transaction.TransactionNo,
                                                   TransactionLineTotal = item.TransactionLineTotal + item.LineItemDiscountAmount + item.LineItemPriceMatchDiscountAmount,
                                                   TransactionID = item.TransactionID,
                                                   TransactionLine = item.TransactionLine,
                                                   RelLineNo = item.RelLineNo,
                                                   ItemID = item.ItemID,
                                                   VoidLineEntryOn = item.VoidLineEntryOn,
                                                   TaxAmount = item.LineItemTaxAmount
                                                               + item.LineItemPriceMatchTaxAmount,
                                                   PriceCharged =
                                                    item.TransactionLineTotal + item.LineItemTaxAmount + item.LineItemDiscountAmount
                                                   + (item.LineItemPriceMatchAmount == null ? 0 : item.LineItemPriceMatchAmount)
                                                   + (item.LineItemPriceMatchTaxAmount == null ? 0 : item.LineItemPriceMatchTaxAmount),
                                                   TaxRateID = item.Transaction.TaxRateID
                                               });

                // Repeats the return-line filter and projection, totalling the charged return
                // amounts per rate instead of their tax.
                IEnumerable<TransactionTotalOutputDTO> taxableRefundsTotalsByTaxRate =
                    TransactionTotalsByTaxRate(from ret in db.TransactionReturnLines
                                               where ret.CompanyID == companyID
                                                  && ret.StoreID == storeID
                                                  && ((ret.Transaction.TransactionTypeID == TranType_Trade
                                                  && ret.Transaction.TransactionStatusID == Constants.TransactionStatusIDs.Closed)
                                                  || (ret.Transaction.TransactionTypeID == TranType_Return
                                                  && (ret.Transaction.TransactionStatusID == Constants.TransactionStatusIDs.Closed || ret.Transaction.TransactionStatusID == Constants.TransactionStatusIDs.Retained))
                                                  && ret.Transaction.VoidedDateEntered == null)
                                                  && (ret.Transaction.BusinessDate >= startDate && ret.Transaction.BusinessDate <= stopDate)
                                               orderby ret.Transaction.BusinessDate descending
                                               select new TransactionInputDTO()
                                               {
                                                   IsVoid = ret.Transaction.VoidedDateEntered != null ? true : false,
                                                   BusinessDate = ret.Transaction.BusinessDate,
                                                   TransactionTypeID = ret.Transaction.TransactionTypeID,
                                                   SystemID = ret.Transaction.SystemID,
                                                   TransactionNo = ret.Transaction.TransactionNo,
                                                   TransactionID = ret.TransactionID,
                                                   TransactionLine = ret.TransactionLine,
                                                   RelLineNo = ret.RelLineNo,
                                                   ItemID = ret.ItemID,
                                                   VoidLineEntryOn = ret.VoidLineEntryOn,
                                                   TransactionLineTotal = ret.TransactionLineReturnTotal,
                                                   TaxAmount = ret.LineItemTaxReturnAmount,
                                                   PriceCharged = ret.TransactionLineReturnTotal + ret.LineItemTaxReturnAmount + ret.LineItemDiscountAmount,
                                                   TaxRateID = ret.Transaction.TaxRateID
                                               });

                // Fills only TaxableSales, with the unrounded charged total for the rate.
                IEnumerable<TaxReportLineItem> taxableSalesFlattened = from item in taxableSalesTotalsByTaxRate
                                                                       select new TaxReportLineItem()
                                                                       {
                                                                           TaxRateID = item.TaxRateID,
                                                                           TaxableSales = item.TransactionTotalPerRate
                                                                       };

                // Negated so that adding it to taxable sales in the final grouping yields a net
                // figure.
                IEnumerable<TaxReportLineItem> taxableRefundsFlattened = from item in taxableRefundsTotalsByTaxRate
                                                                         select new TaxReportLineItem()
                                                                         {
                                                                             TaxRateID = item.TaxRateID,
                                                                             TaxableRefunds = -item.TransactionTotalPerRate
                                                                         };

                // All four sequences are in-memory results, so the Concat, grouping and sums run
                // in memory; every group gets one row per source row sharing its TaxRateID. The
                // three let clauses each query db.TaxRates separately per group. If a TaxRateID
                // has no matching TaxRates row, FirstOrDefault returns null and the following
                // member access throws. Taxable sales are rounded to two places before use, but
                // the refund and tax sums are not rounded here.
                var r = from item in linetaxFlattened
                            .Concat(returnFlattened)
                            .Concat(taxableSalesFlattened)
                            .Concat(taxableRefundsFlattened)
                        group item by item.TaxRateID into g
                        let taxAuthority = db.TaxRates.Where(n => n.TaxRateID == g.Key).FirstOrDefault().TaxType.TaxTypeValue
                        let taxTypeID = db.TaxRates.Where(n => n.TaxRateID == g.Key).FirstOrDefault().TaxTypeID
                        let taxRate = db.TaxRates.Where(n => n.TaxRateID == g.Key).FirstOrDefault().TaxRatePercent
                        let taxPayable = g.Select(n => n.TaxPayable).DefaultIfEmpty(0.0M).Sum()
                        let taxRefunded = g.Select(n => n.TaxRefunded).DefaultIfEmpty(0.0M).Sum()
                        let taxableRefunds = g.Select(n => n.TaxableRefunds).DefaultIfEmpty(0.0M).Sum()
                        let taxableSales = Math.Round(g.Select(n => n.TaxableSales).DefaultIfEmpty(0.0M).Sum(), 2)
                        select new TaxReportLineItem()
                        {
                            // TaxableSales is reported net of refunds because taxableRefunds is
                            // already negative. Example: sales 100.00 and refunds charged 20.00
                            // give TaxableRefunds -20.00 and TaxableSales 80.00.
                            TaxRateID = g.Key,
                            TaxingAuthority = taxAuthority,
                            TaxTypeID = taxTypeID,
                            TaxRate = taxRate,
                            TaxableSales = taxableSales + taxableRefunds,
                            TaxableRefunds = taxableRefunds,
                            TaxRefunded = taxRefunded,
                            TaxPayable = taxPayable
                        };

                #endregion AT-3876, AT-3968

                // ToList forces the whole chain, including the per-group TaxRates lookups, to run
                // while the context is still open. Enumerating r after the using block would touch
                // a disposed context. AsQueryable only wraps the in-memory list, so operators a
                // caller adds run in memory rather than in the database.
                return r.ToList().AsQueryable();
            }
        }
    }
}
