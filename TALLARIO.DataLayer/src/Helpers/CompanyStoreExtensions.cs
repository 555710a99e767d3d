/*
 * Stamps an entity's company and store IDs from settings resolved once, when the type first
 * initialises; both values are overwritten on every call.
 */
using TALLARIO.DataLayer.Interfaces;
using FenveNor.Services.Core.Configuration;
using Microsoft.Practices.ServiceLocation;

namespace TALLARIO.DataLayer.Helpers
{
    public static class CompanyStoreExtensions
    {
        public static void SetCommonFields(this ICompanyStore entity)
        {
            entity.CompanyID  = CompanyStoreSettings.CompanyId;
            entity.StoreID = CompanyStoreSettings.StoreId;
        }

        private static readonly ICompanyStoreSettings CompanyStoreSettings = ServiceLocator.Current.GetInstance<ICompanyStoreSettings>();
    }
}
