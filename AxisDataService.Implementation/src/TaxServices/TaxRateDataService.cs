namespace AxisDataService.Implementation.TaxServices
{
    using System;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Collections.Generic;

    using AxisBaseDataService.Implementation;

    using AxisBusinessService.Model.Pricing;

    using AxisDataService.Interfaces.TaxServices;

    using TALLARIO.DataLayer;
    using System.Data.Entity.Infrastructure;

    /// <summary>
    /// Tax rate dataservice
    /// </summary>
    [Export(typeof(ITaxRateDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class TaxRateDataService : DataServiceBase, ITaxRateDataService
    {
        /// <summary>
        /// Find the tax rate by the type
        /// </summary>
        /// <param name="taxType">Type of the tax</param>
        /// <returns>Tax rate</returns>
        public TaxRate GetTaxRateByType(string taxType)
        {
            // Not filtered by company, store or Active, so the first rate of the type from any
            // store may be returned; null when none match.
            return
                DataAccessService.All<TaxRate>()
                    .FirstOrDefault(tr => tr.TaxType.TaxTypeValue == taxType);
        }

        /// <summary>
        /// Gets the tax rate value by tax type.
        /// </summary>
        /// <param name="taxTypeId">The tax type identifier.</param>
        /// <returns>tax rate</returns>
        public IList<TaxRateModel> GetTaxRatesByTaxType(int taxTypeId)
        {
            using (var context = new TALLARIOEntities())
            {
                // Only active rates of the current company and store are returned, oldest start
                // date first, so callers can walk them in date order to pick the one in effect.
                return context.TaxRates
                    .Where(tr => tr.Active && tr.CompanyID == CompanyId && tr.StoreID == StoreId && tr.TaxTypeID == taxTypeId)
                    .Select(tr => new TaxRateModel
                    {
                        TaxRate = tr.TaxRateValue,
                        TaxRateType = tr.TaxType.TaxRateType,
                        StartDate = tr.StartDate,
                        EndDate = tr.EndDate,
                        TaxRateId = tr.TaxRateID,
                        TaxTypeId = tr.TaxTypeID
                    })
                    .OrderBy(tr => tr.StartDate)
                    .ToList();
            }
        }
    }
}
