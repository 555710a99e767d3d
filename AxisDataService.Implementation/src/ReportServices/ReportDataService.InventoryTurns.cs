namespace AxisDataService.Implementation.ReportServices
{
    #region Namespaces

    using System;
    using System.ComponentModel.Composition;
    using System.Data;
    using System.Data.Entity;
    using System.Linq;
    using System.Linq.Expressions;

    using TALLARIO.DataLayer;

    using AxisDataService.Interfaces.ReportServices;

    using LinqKit;

    using UIModels;


    #endregion

    [Export(typeof(IReportDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ReportDataService : BaseReportingDataService, IReportDataService
    {
        #region public Methods and Operators

        /// <summary>
        /// Returns an unexecuted query, so nothing runs against the context until the caller
        /// enumerates it.
        /// </summary>
        public IQueryable<InventoryTurnsModel> GetTurnInfo(TALLARIOEntities context, DateTime startDate, DateTime endDate)
        {
            // Inclusive day count of the range: Jan 1 to Jan 31 gives Feb 1 - Jan 1 = 31.
            var daysInRange =
                ((endDate.Date.AddDays(1) - startDate.Date).Days);

            // Keeps rollups whose begin or end date falls inside the range, or that span the whole range, for this store only.
            // Each one's days are clipped to the range and counted inclusively. A rollup from Jan
            // 28 to Feb 3, read against Jan 1 to Jan 31, gives DiffDays(Jan 28, Jan 31) = 3, plus
            // 1 = 4 days. A null DiffDays counts as 1 day. Per product, Cogs and value on hand are
            // each multiplied by those days and summed. The value total is then divided by the
            // range length to give a daily average.
            return
                context.RollupProductDailies.
                    Where(
                          rollup =>
                          ((rollup.BeginDate >= startDate.Date &&
                            rollup.BeginDate <= endDate.Date) //range started in the middle of the range
                           || (rollup.EndDate >= startDate.Date &&
                               rollup.EndDate <= endDate.Date) // range started before the range and ended in the middle of the range
                           || (rollup.BeginDate < startDate.Date &&
                               rollup.EndDate > endDate.Date)) // range started before the range and ended after the range
                          && rollup.StoreID == StoreId).
                    Select(
                           rollup =>
                           new
                           {
                               ProductID = rollup.ProductID,
                               COGS = rollup.COGS,
                               ValueOnHand =
                               rollup.AvgCost
                               * (decimal)rollup.PhysicalQoH,
                               NumberOfDays =
                               // this will take any instance an average cost and QoH was broken into multiple rollups
                               // and ensure the math works out correctly without using the AvgCost multiple times.
                               (DbFunctions.DiffDays(
                                                     rollup.BeginDate > startDate.Date
                                                         ? rollup.BeginDate
                                                         : (DateTime?)startDate.Date,
                                                     rollup.EndDate < endDate.Date
                                                         ? rollup.EndDate
                                                         : (DateTime?)endDate.Date) ?? 0) + 1
                           }).
                    GroupBy(rollup => rollup.ProductID).
                    Select(
                           products =>
                           new InventoryTurnsModel
                               {
                                   ProductId = products.Key,
                                   Cogs = products.Sum(prod => prod.COGS * prod.NumberOfDays),
                                   AvgValueOnHand = products.Sum(prod => prod.ValueOnHand * prod.NumberOfDays) / daysInRange
                               });
        }

        #endregion
    }
}
