/*
 * Builds chainable LINQ filters that stay queries until they are enumerated. The generic filters
 * work on any entity with the IStandardFields columns. The FFL query adds ordering and Take(1),
 * and DataLayerExtensionMethods finishes it.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Entity;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    public static class DataLayerExtensionMethodsQueryable
    {

        public static IQueryable<FFL> GetCurrentFFLQueryable(this DbSet<FFL> fflDbSet, int companyID, int storeID)
        {
            // Sorting by DateActive descending before Take(1) picks the latest activation: with
            // active rows dated in March and in June, only the June row is kept.
            return fflDbSet.Where(n => n.CompanyID == companyID && n.StoreID == storeID && n.Active).OrderByDescending(n => n.DateActive).Take(1);
        }

        /// <summary>
        /// AsQueryable lets a plain collection, such as a navigation property, use the same chained
        /// filters as a database query.
        /// </summary>
        public static IQueryable<T> Active<T>(this ICollection<T> query) where T : class, IStandardFields
        {
            return query.AsQueryable().Where(mm => mm.Active == true);
        }

        public static IQueryable<T> Active<T>(this IQueryable<T> query) where T : class, IStandardFields
        {
            return query.Where(mm => mm.Active == true);
        }

        public static IQueryable<T> CompAndStore<T>(this IQueryable<T> query, int companyID, int storeID) where T : class, IStandardFields
        {
            return query.Where(mm => mm.CompanyID == companyID && mm.StoreID == storeID);
        }

    }
}
