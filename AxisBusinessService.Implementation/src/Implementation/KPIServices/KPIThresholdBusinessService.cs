/*
 * Reads and edits a store's KPI color thresholds. AddOrUpdate copies range and color values onto
 * existing rows by ID through the unit of work, then saves once. LoadThresholds queries a fresh
 * entity context for one KPI key and the current StoreId, orders the rows, and chains each model
 * to the next through NextModel.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Axis.Shared.Common.Enums;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.KPIServices;
using TALLARIO.DataLayer;
using UIModels.Reports;

namespace AxisBusinessService.Implementation.KPIServices
{
    [Export(typeof(IKPIThresholdBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class KPIThresholdBusinessService : BusinessServiceBase, IKPIThresholdBusinessService
    {
        /// <summary>
        /// Each model's KPIThresholdID is looked up and its Beginning, Ending and Color are copied
        /// on. No rows are created here. With no arguments, only SaveChanges runs.
        /// </summary>
        public void AddOrUpdate(params ThresholdModel[] thresholds)
        {
            foreach (var thresholdModel in thresholds)
            {
                var threshold = DataServiceUnitOfWork.DataAccessService.GetById<KPIThreshold>(thresholdModel.KPIThresholdID);
                threshold.Beginning = thresholdModel.Beginning;
                threshold.Ending = thresholdModel.Ending;
                threshold.Color = thresholdModel.Color;
                DataServiceUnitOfWork.DataAccessService.Update(threshold);
            }
            // One save covers every threshold edited in the loop.
            DataServiceUnitOfWork.DataAccessService.SaveChanges();
        }

        public IEnumerable<ThresholdModel> LoadThresholds(ThresholdKeys thresholdKey)
        {
            // The enum's Description text is the value stored in KPIKey.
            var key = thresholdKey.Description();

            using (var context = new TALLARIOEntities())
            {
                // Ordering by Beginning, with ties broken by ID, gives a stable order for the
                // chain below.
                var thresholds = context.KPIThresholds.Where(threshold => threshold.KPIKey == key && threshold.StoreID == StoreId)
                                        .OrderBy(threshold => threshold.Beginning).ThenBy(threshold => threshold.KPIThresholdID)
                                        .Select(threshold => new ThresholdModel
                                        {
                                            KPIThresholdID = threshold.KPIThresholdID,
                                            Beginning = threshold.Beginning,
                                            Ending = threshold.Ending,
                                            Color = threshold.Color
                                        })
                                        .ToList();
                // Links each model to the one after it. Example: A, B, C gives A.NextModel = B and
                // B.NextModel = C, while C's NextModel stays unset. An empty result skips the
                // linking.
                if (thresholds.Any())
                {
                    var prevModel = thresholds.First();
                    foreach (var thisModel in thresholds.Skip(1))
                    {
                        prevModel.NextModel = thisModel;
                        prevModel = thisModel;
                    }
                }

                // ToList has already run, so the models no longer depend on the context disposed
                // here.
                return thresholds;
            }
        }
    }
}
