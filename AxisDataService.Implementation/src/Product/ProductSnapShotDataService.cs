/*
 * Returns stock snapshot rows for the company and store read from ApplicationSettingsHelper on
 * each call, keeping only rows with a nonzero physical quantity on hand, negative quantities
 * included, that were updated inside the given date range.
 */
using System;
using System.ComponentModel.Composition;
using System.Collections.Generic;
using System.Linq;
using AxisDataService.Interfaces.Product;
using AxisBaseDataService.Implementation;
using TALLARIO.DataLayer;
using Axis.Shared.Interfaces;
using AxisBaseDataService.Interfaces;

namespace AxisDataService.Implementation.Product
{
    [Export(typeof(IProductSnapShotDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductSnapShotDataService : DataServiceBase, IProductSnapShotDataService
    {
        public List<ProductSnapShot> GetProductSnapShotByUPCListAndRange(DateTime startDate, DateTime endDate)
        {
            var companyId = this.ApplicationSettingsHelper.GetCompanyId();
            var storeId = this.ApplicationSettingsHelper.GetStoreId();
            // The range is half-open, with startDate included and endDate excluded, so a start at
            // midnight of one day and an end at midnight of the next covers exactly that one day.
            return this.DataAccessService.NoTracking<ProductSnapShot>()
                                         .Where(pss => pss.CompanyID == companyId && pss.StoreID == storeId && pss.PhysicalQoH != 0)
                                         .Where(pss => pss.UpdateDateTime >= startDate && pss.UpdateDateTime < endDate)
                                         .ToList<ProductSnapShot>();


        }
    }
}
