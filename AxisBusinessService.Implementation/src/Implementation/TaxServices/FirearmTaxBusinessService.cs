/*
 * Reads firearm tax data for the current company and store in two independent ways.
 * GetFirearmTaxRates goes through the inherited unit of work and the inherited CompanyId and
 * StoreId, and returns the tax rates of each firearm tax's tax type that are in effect now.
 * GetFirearmTaxes opens its own entity context, filters by the injected settings, and returns
 * sorted models.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using FenveNor.Services.Core.Configuration;
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.TaxServices;
using AxisBusinessService.Model.Firearms;

namespace AxisBusinessService.Implementation.TaxServices
{
    /// <summary>
    /// NonShared makes MEF create a new instance for each import.
    /// </summary>
    [Export(typeof(IFirearmTaxBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class FirearmTaxBusinessService : BusinessServiceBase, IFirearmTaxBusinessService
    {
        private readonly ICompanyStoreSettings _companyStoreSettings;

        [ImportingConstructor]
        public FirearmTaxBusinessService(ICompanyStoreSettings companyStoreSettings)
        {
            _companyStoreSettings = companyStoreSettings;
        }

        public IList<TaxRate> GetFirearmTaxRates()
        {
            // Captured once, so every rate is compared against the same local-time instant.
            var now = DateTime.Now;
            // A null date leaves that side open. StartDate is inclusive and EndDate exclusive. A
            // rate reached through several firearm taxes is returned once for each.
            return DataServiceUnitOfWork.DataAccessService.All<FirearmTax>()
                .SelectMany(ft => ft.TaxType.TaxRates)
                .Where(tr => tr.Active &&
                             (tr.StartDate == null || tr.StartDate <= now) &&
                             (tr.EndDate == null ||
                              tr.EndDate > now) &&
                             (tr.CompanyID == CompanyId && tr.StoreID == StoreId)).ToList();
        }

        public IList<FirearmTaxModel> GetFirearmTaxes()
        {
            // The context is disposed when the using block ends, so ToList must run inside it.
            using (var context = new TALLARIOEntities())
            {
                var query = context.FirearmTaxes.Where(
                    ft => ft.Active &&
                          ft.CompanyID == _companyStoreSettings.CompanyId &&
                          ft.StoreID == _companyStoreSettings.StoreId &&
                          ft.TaxType != null &&
                          ft.TaxType.Active);

                // AsEnumerable moves the model building, the int cast and the OrderBy into memory.
                return query
                    .Select(ft => new { ft.TaxType, ft.FirearmTaxID })
                    .AsEnumerable()
                    .Select(x => new FirearmTaxModel
                                 {
                                     TaxType = x.TaxType.TaxTypeValue,
                                     TaxDescription = x.TaxType.TaxTypeDescription,
                                     TaxRate = x.TaxType.TaxRate,
                                     TaxRateType = (int)x.TaxType.TaxRateType,
                                     FirearmTaxId = x.FirearmTaxID,
                                     TaxTypeId = x.TaxType.TaxTypeID
                                 })
                    .OrderBy(ft => ft.TaxType)
                    .ToList();
            }
        }
    }
}
