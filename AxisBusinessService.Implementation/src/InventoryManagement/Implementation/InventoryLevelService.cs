/*
 * Serves inventory-level data with an alert classification and writes min/max changes for products
 * back to storage. GetInventoryLevels loads the models and runs SetAlertType on each one in place.
 * SetAlertType compares current min/max against bands set at 50% below and above the suggested
 * values. UpdateProductMinMax optionally adopts the suggested levels, then updates the five
 * min/max-related columns of every product in one bulk call, stamped with a single server time.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq.Expressions;

using TALLARIO.DataLayer;

using Axis.Enterprise.Models.Enums;
using Axis.Shared.Common.Helpers;

using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;

using AxisBusinessService.InventoryManagement.Interfaces;
using AxisBusinessService.Interfaces.ReportServices;
using AxisBusinessService.Model.InventoryManagement;
using AxisBusinessService.Model.Report;

using AxisCommonModel;
using AxisCommonModel.Enums;
using AxisCommonModel.Product;

using AxisDataService.InventoryManagement.Interfaces;

using AxisExceptionTypes;

using Microsoft.Practices.ServiceLocation;

namespace AxisBusinessService.InventoryManagement.Implementation
{
    [Export(typeof(IInventoryLevelService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class InventoryLevelService : BusinessServiceBase, IInventoryLevelService
    {
        /// <summary>
        /// Gets the company ID.
        /// </summary>
        protected int CompanyID
        {
            // Read from application settings on every access; nothing is cached.
            get { return ApplicationSettingsHelper.GetCompanyId(); }
        }

        /// <summary>
        /// Gets the store ID.
        /// </summary>
        protected int StoreID
        {
            get { return ApplicationSettingsHelper.GetStoreId(); }
        }

        /// <summary>
        /// Gets inventory levels.
        /// </summary>
        public IList<InventoryLevelModel> GetInventoryLevels()
        {
            using (ServiceDataAccessHandle)
            {
                var inventoryLevels = InventoryLevelDataSvc.GetInventoryLevels();

                // Classification changes the loaded models directly, so the returned list already
                // carries each Alert value.
                inventoryLevels.Foreach(SetAlertType);

                return inventoryLevels;
            }
        }

        /// <summary>
        /// Updates the minimum and maximum for selected products.
        /// </summary>
        /// <param name="requestModels">
        /// The inventory level models.
        /// </param>
        public void UpdateProductMinMax(List<InventoryLevelModel> requestModels)
        {
            var products = new List<Product>();

            using (ServiceDataAccessHandle)
            {
                // Get DB current Date Time
                var dateToUpdate = DataServiceUnitOfWork.DataAccessService.GetCurrentServerDateTime();

                foreach (var item in requestModels)
                {
                    // Only this adjustment type copies the suggested levels into the current ones.
                    // A null becomes 0 and a negative value is raised to 0, so a suggested min of
                    // -2 and max of 8 give 0 and 8. Other types keep the CurrentMin and CurrentMax
                    // sent in the request.
                    if ((int)item.MinMaxAdjustedType == MinMaxAdjustedType.AdjustMinAndMaxLevel.GetHashCode())
                    {
                        var minLevel = item.SuggestedMin ?? 0;
                        var maxLevel = item.SuggestedMax ?? 0;
                        item.CurrentMin = minLevel < 0 ? 0 : minLevel;
                        item.CurrentMax = maxLevel < 0 ? 0 : maxLevel;
                    }

                    // Only the key and the fields listed in the BulkUpdate call below are set on
                    // this Product.
                    var product = new Product()
                    {
                        ProductID               = item.ProductId,
                        MaxLevel                = item.CurrentMax,
                        MinLevel                = item.CurrentMin,
                        AutoOrder               = item.AutoOrder,
                        LastMinMaxUpdateDateTime= dateToUpdate,
                        AdjustedMinMaxBy        = (int)item.MinMaxAdjustedType
                    };

                    products.Add(product);
                }

                // The expressions choose which columns BulkUpdate writes for each product by
                // ProductID.
                DataServiceUnitOfWork.DataAccessService.BulkUpdate(
                    products, 
                    x => x.MaxLevel, 
                    x => x.MinLevel,
                    x => x.AdjustedMinMaxBy,
                    x => x.LastMinMaxUpdateDateTime,
                    x => x.AutoOrder);
            }
        }

        /// <summary>
        /// Gets the inventory level data service.
        /// </summary>
        private IInventoryLevelDataService InventoryLevelDataSvc
        {
            get
            {
                return ResolveDataService<IInventoryLevelDataService>();
            }
        }

        /// <summary>
        /// Gets the report business service.
        /// </summary>
        private IReportBusinessService ReportBusinessService
        {
            get
            {
                return ResolveBusinessService<IReportBusinessService>(true);
            }
        }

        /// <summary>
        /// Sets alert type.
        /// </summary>
        /// <param name="ipl">
        /// The ipl.
        /// </param>
        public static void SetAlertType(InventoryLevelModel ipl)
        {
            // The values are nullable, so a null suggestion makes its thresholds null, and any
            // comparison against them below is false.
            var lowerSysNoWarn    = ipl.SuggestedMin * 0.5;
            var upperSysNoWarn    = ipl.SuggestedMin * 1.5;
            var lowerSysHighWarn  = ipl.SuggestedMax * 0.5;
            var upperSysHighWarn  = ipl.SuggestedMax * 1.5;

            ipl.Alert = InventoryLevelAlertType.AllOk;
            if ((ipl.SuggestedMax == null && ipl.SuggestedMin == null)
                || (ipl.SuggestedMin == 0 && ipl.SuggestedMax == 0))
            {
                ipl.Alert = InventoryLevelAlertType.AllOk;
                return;
            }

            // AllSame needs both current values to equal their suggestions exactly.
            if ((ipl.CurrentMin == ipl.SuggestedMin && ipl.CurrentMax == ipl.SuggestedMax))
            {
                ipl.Alert = InventoryLevelAlertType.AllSame;
                return;
            }

            // The bounds count as outside: CurrentMin exactly 5 or 15 in the example above already
            // gives AllSysValue.
            if ((ipl.CurrentMin <= lowerSysNoWarn || ipl.CurrentMin >= upperSysNoWarn ||
                ipl.CurrentMax <= lowerSysHighWarn || ipl.CurrentMax >= upperSysHighWarn))
            {
                ipl.Alert = InventoryLevelAlertType.AllSysValue;
                return;
            }

            // If neither band test holds, for example because the values are null, the Alert stays
            // AllOk from the default above.
            if ((ipl.CurrentMin > lowerSysNoWarn && ipl.CurrentMin < upperSysNoWarn) ||
                (ipl.CurrentMax > lowerSysHighWarn && ipl.CurrentMax < upperSysHighWarn))
            {
                ipl.Alert = InventoryLevelAlertType.DifferentValues;
            }
        }
    }
}
