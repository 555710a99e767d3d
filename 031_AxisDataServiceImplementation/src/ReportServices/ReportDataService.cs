using System;
using TaxRateTypeEnum = AxisConstantLibrary.Enums.TaxRateTypeEnum;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using AxisDataService.Interfaces.ReportServices;
using Axis.Shared.Common.Helpers;
using TALLARIO.DataLayer;
using UIModels.Reports;
using System.Linq.Expressions;

namespace AxisDataService.Implementation.ReportServices
{
    public partial class ReportDataService : BaseReportingDataService, IReportDataService
    {
        /// <summary>
        /// One row per active waiting period detail of the store, split by whether its end has
        /// passed; the customer is the buyer of the firearm's sale.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<WaitingPeriodReportUIModel> GetWaitingPeriodReportData(bool isExpired)
        {
            using (var context = new TALLARIOEntities())
            {
                var now = DateTime.Now;
                var details = context.WaitingPeriodDetails
                    .Include(d => d.WaitingPeriod)
                    .Include(d => d.OutboundFirearm.FirearmInventory)
                    .Include(d => d.OutboundFirearm.FirearmTransaction.Customer)
                    .Where(d => d.Active && d.WaitingPeriod.CompanyID == CompanyId && d.WaitingPeriod.StoreID == StoreId
                                && (isExpired ? d.EndDate < now : d.EndDate >= now))
                    .OrderBy(d => d.EndDate)
                    .ToList();

                return new System.Collections.ObjectModel.ObservableCollection<WaitingPeriodReportUIModel>(details.Select(d =>
                {
                    var customer = d.OutboundFirearm.FirearmTransaction?.Customer;
                    var address = customer?.PreferredAddress;
                    var firearm = d.OutboundFirearm.FirearmInventory;
                    return new WaitingPeriodReportUIModel
                    {
                        Id = d.WaitingPeriodDetailID,
                        WaitingPeriodDetailID = d.WaitingPeriodDetailID,
                        WaitingPeriodID = d.WaitingPeriodID,
                        CompanyID = d.WaitingPeriod.CompanyID,
                        StoreID = d.WaitingPeriod.StoreID,
                        CustomerID = customer?.CustomerID ?? 0,
                        LastName = customer?.LastName,
                        FirstName = customer?.FirstName,
                        Phone = customer?.PreferredPhone?.PhoneNumber,
                        Email = customer?.PreferredEmail?.EmailAddr,
                        Address = address?.Address1,
                        City = address?.AddressCity,
                        State = address?.AddressState,
                        Zip = address?.AddressZip,
                        Country = address?.AddressCountry,
                        SerialNumber = firearm?.SerialNumber,
                        LogNumber = firearm?.BoundBookNumber,
                        FirearmDescription = firearm == null ? null : (firearm.Manufacturer + " " + firearm.Model).Trim(),
                        PeriodType = d.WaitingPeriod.FirearmType,
                        PeriodDuration = d.WaitingPeriod.Duration ?? 0,
                        DayOfSale = d.DayOfSale,
                        EndDate = d.EndDate,
                        WaitingPeriodPreCompletedEmailSentID = d.EmailSentPreCompletedID,
                        WaitingPeriodPostCompletedEmailSentID = d.EmailSentPostCompletedID
                    };
                }));
            }
        }

        public IEnumerable<SalesItemReportUIModel> GetSalesItemReportData(DateTime startDate, DateTime endDate)
        {
            using (var context = new TALLARIOEntities())
            {
                // The timeout is 1800 seconds, or 30 minutes, to give report queries over wide
                // date ranges time to finish.
                context.Database.CommandTimeout = 1800;
                // ToList runs the query while the context is still open. Enumerating it after the
                // using block would fail once the context is disposed.
                return GetProductTotalsForTransactionItem(startDate, endDate, context).ToList();
            }
        }

        public IEnumerable<ItemizedSalesTaxReportModel> GetItemizedSalesTaxReportData(DateTime startDate, DateTime endDate)
        {
            using (var context = new TALLARIOEntities())
            {
                context.Database.CommandTimeout = 1800;
                return GetProductTotalsForItemizedSalesTaxReport(startDate, endDate, context).ToList();
            }
        }

        public IEnumerable<SalesTaxReportUIModel> GetSalesTaxReportData(DateTime startDate, DateTime endDate, string registerName = null)
        {
            var resultsList = new List<SalesTaxReportUIModel>();
            var salesTaxTempVariables = new SalesTaxTempVariables();
            using (var context = new TALLARIOEntities())
            {
                context.Database.CommandTimeout = 1800;
                var taxRates = GetAllTaxRates(context);
                var giftCardProductId = GetGiftCardProductID(context);
                var depositProductId = GetDepositProductID(context);
                var membershipPaymentTypeId = GetMembershipPaymentId(context);

                if (!string.IsNullOrWhiteSpace(registerName))
                {
                    // The layaway and web order lookups must run before the totals below. Those
                    // totals read the LayawayCompleted* values and the web order values that these
                    // two calls put into salesTaxTempVariables.
                    salesTaxTempVariables = GetSalesTaxLayawayInfo(context, startDate, endDate, salesTaxTempVariables, registerName);
                    salesTaxTempVariables = GetWebOrderTotals(context,startDate,endDate,salesTaxTempVariables,registerName);
                    // Completed layaways are added to both the payment total and the taxable
                    // total. Because non-taxable is derived as their difference, completed layaway
                    // amounts do not change the non-taxable figure. For example, payments 1000
                    // plus layaway 200 gives 1200, taxable 600 plus layaway 150 gives 750, and
                    // non-taxable is 450.
                    salesTaxTempVariables.TotalPaymentAmounts = GetTotalPaymentAmounts(context, startDate, endDate, giftCardProductId, depositProductId, registerName) + salesTaxTempVariables.LayawayCompletedTotal;
                    salesTaxTempVariables.TotalTaxableSales = GetTotalTaxableAmounts(context, startDate, endDate, giftCardProductId, depositProductId, registerName) + salesTaxTempVariables.LayawayCompletedTaxable;
                    salesTaxTempVariables.TotalNonTaxableSales = salesTaxTempVariables.TotalPaymentAmounts - salesTaxTempVariables.TotalTaxableSales;
                    // GetTaxExemptTotals also receives salesTaxTempVariables, so it runs after the
                    // layaway and web order lookups have filled that object.
                    salesTaxTempVariables.TaxExemptTotal = GetTaxExemptTotals(context, startDate, endDate, membershipPaymentTypeId, giftCardProductId, depositProductId, registerName,salesTaxTempVariables) + salesTaxTempVariables.LayawayCompletedExempt;
                }
                else
                {
                    salesTaxTempVariables = GetSalesTaxLayawayInfo(context, startDate, endDate, salesTaxTempVariables,null);
                    salesTaxTempVariables = GetWebOrderTotals(context,startDate,endDate,salesTaxTempVariables,null);
                    salesTaxTempVariables.TotalPaymentAmounts = GetTotalPaymentAmounts(context, startDate, endDate, giftCardProductId, depositProductId,null) + salesTaxTempVariables.LayawayCompletedTotal;
                    salesTaxTempVariables.TotalTaxableSales = GetTotalTaxableAmounts(context, startDate, endDate, giftCardProductId, depositProductId,null) + salesTaxTempVariables.LayawayCompletedTaxable;
                    salesTaxTempVariables.TotalNonTaxableSales = salesTaxTempVariables.TotalPaymentAmounts - salesTaxTempVariables.TotalTaxableSales;
                    salesTaxTempVariables.TaxExemptTotal = GetTaxExemptTotals(context, startDate, endDate, membershipPaymentTypeId, giftCardProductId, depositProductId, registerName, salesTaxTempVariables) + salesTaxTempVariables.LayawayCompletedExempt;
                }

                // With no tax rates set up, a single row still carries the store-wide totals, with
                // zero rate and amount, so the report is never empty.
                if (!taxRates.Any())
                {
                    var model = new SalesTaxReportUIModel
                    {
                        TaxType = "No Taxes Set Up",
                        TotalTaxableSales = salesTaxTempVariables.TotalTaxableSales,
                        TotalNonTaxableSales = salesTaxTempVariables.TotalNonTaxableSales,
                        TaxExemptTotal = salesTaxTempVariables.TaxExemptTotal,
                        TaxExemptCategories = salesTaxTempVariables.TaxExemptCategories,
                        LayawayCompletedTaxable = -salesTaxTempVariables.LayawayCompletedTaxable,
                        LayawayCompletedNonTaxable = -salesTaxTempVariables.LayawayCompletedNonTaxable,
                        LayawayCompletedExempt = -salesTaxTempVariables.LayawayCompletedExempt,
                        LayawayCompletedTaxCollected = -salesTaxTempVariables.LayawayCompletedTaxCollected,
                        LayawayCreatedTaxable = salesTaxTempVariables.LayawayCreatedTaxable,
                        LayawayCreatedNonTaxable = salesTaxTempVariables.LayawayCreatedNontaxable,
                        LayawayCreatedExempt = salesTaxTempVariables.LayawayCreatedExempt,
                        LayawayCreatedTaxCollected = salesTaxTempVariables.LayawayCreatedTaxCollected,
                        WebOrderSalesTotal = salesTaxTempVariables.TotalWebOrderSales,
                        WebOrderTaxTotal = salesTaxTempVariables.WebOrderTaxCollected,
                        TaxAmt = 0,
                        TaxRate = 0,
                        RateType = 0
                    };

                    resultsList.Add(model);
                }
                else
                {
                    var data = new QueriedData();

                    foreach (var taxRate in taxRates)
                    {
                        var salesTaxReportUIModel = new SalesTaxReportUIModel
                        {
                            TaxType = GetTaxIDName(context, taxRate.TaxTypeID),
                            TotalTaxableSales = salesTaxTempVariables.TotalTaxableSales,
                            TotalNonTaxableSales = salesTaxTempVariables.TotalNonTaxableSales,
                            TaxExemptTotal = salesTaxTempVariables.TaxExemptTotal,
                            TaxExemptCategories = salesTaxTempVariables.TaxExemptCategories,
                            LayawayCompletedTaxable = -salesTaxTempVariables.LayawayCompletedTaxable,
                            LayawayCompletedNonTaxable = -salesTaxTempVariables.LayawayCompletedNonTaxable,
                            LayawayCompletedExempt = -salesTaxTempVariables.LayawayCompletedExempt,
                            LayawayCompletedTaxCollected = -salesTaxTempVariables.LayawayCompletedTaxCollected,
                            LayawayCreatedTaxable = salesTaxTempVariables.LayawayCreatedTaxable,
                            LayawayCreatedNonTaxable = salesTaxTempVariables.LayawayCreatedNontaxable,
                            LayawayCreatedExempt = salesTaxTempVariables.LayawayCreatedExempt,
                            LayawayCreatedTaxCollected = salesTaxTempVariables.LayawayCreatedTaxCollected,
                            WebOrderSalesTotal = salesTaxTempVariables.TotalWebOrderSales,
                            WebOrderTaxTotal = salesTaxTempVariables.WebOrderTaxCollected,
                            TaxRate = taxRate.TaxType.TaxRateType == (int) TaxRateTypeEnum.Percent ? taxRate.TaxRateValue : 0,
                            TaxAmount = taxRate.TaxType.TaxRateType == (int) TaxRateTypeEnum.Dollar ? taxRate.TaxRateValue : 0,
                            RateType = taxRate.TaxType.TaxRateType,
                            IsLayawayInfoDisplayed = salesTaxTempVariables.LayawayDisplayInfo
                        };

                        // StartDate and EndDate are cast from nullable values, so a tax rate row
                        // without both dates throws InvalidOperationException here.
                        salesTaxReportUIModel.TaxStartDate = ((DateTime) taxRate.StartDate).ToString("d");

                        // if the Tax End Date is in the past, set the indicator, otherwise, set it to CURRENT.
                        var taxEndDate = (DateTime) taxRate.EndDate;
                        // The end date is compared with DateTime.Now, including the time of day.
                        // An end date stored at midnight today already counts as past and prints
                        // as a date, not as CURRENT.
                        salesTaxReportUIModel.TaxEndDate = taxEndDate < DateTime.Now ? taxEndDate.ToString("d") : "CURRENT";

                        // GetTaxTotals fills this rate's taxable, non-taxable and tax amounts. The
                        // same QueriedData instance is passed for every rate, so anything it holds
                        // carries over from one rate to the next within this report.
                        salesTaxReportUIModel = GetTaxTotals(context, startDate, endDate, taxRate, salesTaxReportUIModel,
                            salesTaxTempVariables.TotalPaymentAmounts, giftCardProductId, depositProductId, registerName,
                            data);

                        // Rates with no taxable sales, no non-taxable sales and no tax in the
                        // range are dropped, so rates that were inactive for the period do not add
                        // empty rows.
                        if(salesTaxReportUIModel.TaxableSales != 0 || salesTaxReportUIModel.NonTaxableSales != 0  || salesTaxReportUIModel.TaxAmt != 0)
                            resultsList.Add(salesTaxReportUIModel);
                    }
                    // Layaway figures count toward showing placeholder rows only when layaway
                    // display is enabled and at least one layaway amount is non-zero. Layaway tax
                    // collected is not part of this check.
                    var displayLayaway = salesTaxTempVariables.LayawayDisplayInfo && 
                        (salesTaxTempVariables.LayawayCompletedTaxable != 0 ||
                        salesTaxTempVariables.LayawayCompletedNonTaxable != 0 ||
                        salesTaxTempVariables.LayawayCompletedExempt != 0 ||
                        salesTaxTempVariables.LayawayCreatedTaxable != 0 ||
                        salesTaxTempVariables.LayawayCreatedNontaxable != 0 ||
                        salesTaxTempVariables.LayawayCreatedExempt != 0);
                    if(salesTaxTempVariables.TaxExemptTotal != 0 ||
                        displayLayaway ||
                        salesTaxTempVariables.TotalWebOrderSales != 0)
                    {
                        // When every rate row was dropped but there are still exempt, layaway or
                        // web order figures, placeholder rows are added so those totals still
                        // reach the report.
                        if(resultsList.Count == 0)
                        {
                            foreach(var taxRate in taxRates)
                            {
                                // Only rates whose end date is today or later and whose tax type
                                // passes IsTaxActive get a placeholder row. Expired rates are
                                // skipped even if they fall inside the reporting range.
                                if (taxRate.EndDate >= DateTime.Today && IsTaxActive(context, taxRate.TaxTypeID))
                                {
                                    var insertModel = new SalesTaxReportUIModel
                                    {
                                        TaxType = GetTaxIDName(context, taxRate.TaxTypeID),
                                        TotalTaxableSales = salesTaxTempVariables.TotalTaxableSales,
                                        TotalNonTaxableSales = salesTaxTempVariables.TotalNonTaxableSales,
                                        TaxExemptTotal = salesTaxTempVariables.TaxExemptTotal,
                                        TaxExemptCategories = salesTaxTempVariables.TaxExemptCategories,
                                        WebOrderSalesTotal = salesTaxTempVariables.TotalWebOrderSales,
                                        LayawayCompletedTaxable = -salesTaxTempVariables.LayawayCompletedTaxable,
                                        LayawayCompletedNonTaxable = -salesTaxTempVariables.LayawayCompletedNonTaxable,
                                        LayawayCompletedExempt = -salesTaxTempVariables.LayawayCompletedExempt,
                                        LayawayCompletedTaxCollected = -salesTaxTempVariables.LayawayCompletedTaxCollected,
                                        LayawayCreatedTaxable = salesTaxTempVariables.LayawayCreatedTaxable,
                                        LayawayCreatedNonTaxable = salesTaxTempVariables.LayawayCreatedNontaxable,
                                        LayawayCreatedExempt = salesTaxTempVariables.LayawayCreatedExempt,
                                        LayawayCreatedTaxCollected = salesTaxTempVariables.LayawayCreatedTaxCollected,
                                        IsLayawayInfoDisplayed = salesTaxTempVariables.LayawayDisplayInfo,
                                        TaxRate = taxRate.TaxType.TaxRateType == (int) TaxRateTypeEnum.Percent ? taxRate.TaxRateValue : 0,
                                        TaxAmount = taxRate.TaxType.TaxRateType == (int) TaxRateTypeEnum.Dollar ? taxRate.TaxRateValue : 0,
                                        RateType = taxRate.TaxType.TaxRateType,
                                        TaxAmt = 0,
                                        TaxableSales = 0,
                                        NonTaxableSales = 0,
                                        WebOrderTaxTotal = salesTaxTempVariables.WebOrderTaxCollected,
                                    };

                                    insertModel.TaxStartDate = ((DateTime) taxRate.StartDate).ToString("d");

                                    // if the Tax End Date is in the past, set the indicator, otherwise, set it to CURRENT.
                                    var taxEndDate = (DateTime) taxRate.EndDate;
                                    insertModel.TaxEndDate = taxEndDate < DateTime.Now ? taxEndDate.ToString("d") : "CURRENT";

                                    resultsList.Add(insertModel);
                                };
                            };
                        };
                    };
                }
                return resultsList;
            }
        }

        public IEnumerable<ItemsPerSaleReportUIModel> GetItemsPerSaleReportData(DateTime startDate, DateTime endDate)
        {
            using (var context = new TALLARIOEntities())
            {
                context.Database.CommandTimeout = 1800;
                // The results are materialized first, so the grand totals and name lookups below
                // run in memory against a single snapshot.
                var list = GetItemsPerSale(startDate, endDate, context).ToList();

                // Grand totals are computed across all rows, before any grouping, and are copied
                // onto every row so each row can show its share of the whole.
                var grandTotalSales = (list.Sum(x => x.FirearmSales) + list.Sum(x => x.NonFirearmSales));
                var grandTotalCOGS = (list.Sum(x => x.FirearmCOGS) + list.Sum(x => x.NonFirearmCOGS));
                var totalNumberOfItems = (list.Sum(x => x.QtySold));
                // TotalTransactionCount is the number of rows returned, not a count of distinct
                // sales.
                var totalTransactionCount = (list.Count());
                // Only employees of the current company and store are loaded. Rows whose IDs point
                // to other employees keep whatever name they had, unless the ID is zero.
                var empDic =
                    context.Employees.Where(
                        p => (p.CompanyID == CompanyId && p.StoreID == StoreId))
                        .Select(p => new { p.EmployeeID, EmpoyeeName = p.LastName + ", " + p.FirstName })
                        .ToList();

                foreach (var employee in empDic)
                {
                    // One employee can fill both the employee name and the salesperson name on the
                    // same row, so both lookups run for each employee.
                    list.Where(e => e.EmployeeID == employee.EmployeeID).Foreach(s => s.EmployeeName = employee.EmpoyeeName);

                    list.Where(e => e.SalesPersonID == employee.EmployeeID).Foreach(s => s.SalesPersonName = employee.EmpoyeeName);
                };

                // An ID of zero means no user was recorded. It gets a fixed label because no
                // employee matches it.
                list.Where(e => e.SalesPersonID == 0).Foreach(s => s.SalesPersonName = "User, Undefined");

                list.Where(e => e.EmployeeID == 0).Foreach(s => s.EmployeeName = "User, Undefined");

                foreach (var item in list)
                {
                    item.GrandTotalSales = grandTotalSales;
                    item.GrandTotalCOGS = grandTotalCOGS;
                    item.TotalNumberOfItems = totalNumberOfItems;
                    item.TotalTransactionCount = totalTransactionCount;
                }

                // The ordering is done in memory on names filled in above. Rows without a resolved
                // name sort as null, which puts them first.
                return list.OrderBy(x => x.EmployeeName);
            }
        }
    }
}
