/*
 * Fills standard audit fields on entities from company and employee settings resolved once, when
 * the type first initialises.
 */
using System;
using TALLARIO.DataLayer.Interfaces;
using FenveNor.Services.Core.Configuration;
using Microsoft.Practices.ServiceLocation;

namespace TALLARIO.DataLayer.Helpers
{
    public static class StandardFieldsExtensions
    {
        public static void SetCommonFields(this IStandardFields entity)
        {
            entity.CompanyID  = CompanySettings.CompanyId;
            // StoreID is kept when already set and defaulted only when zero, while CompanyID is
            // always overwritten.
            if (entity.StoreID == 0)
            {
                entity.StoreID = CompanySettings.StoreId;
            }
            
            UpdateCommonFields(entity);
        }

        public static void UpdateCommonFields(this IStandardFields entity)
        {
            // Uses local machine time, unlike the UTC timestamps on sync messages; callers can run
            // this on its own to refresh audit fields without touching company or store.
            entity.UpdateDateTime = DateTime.Now;
            entity.UpdateMachineName = Environment.MachineName;
            entity.UpdateUserID = EmployeeService.EmployeeId;
        }

        private static readonly ICompanyStoreSettings CompanySettings = ServiceLocator.Current.GetInstance<ICompanyStoreSettings>();

        private static readonly IEmployeeSettings EmployeeService = ServiceLocator.Current.GetInstance<IEmployeeSettings>();
    }
}
