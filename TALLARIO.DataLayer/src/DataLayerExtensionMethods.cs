/*
 * Reads the newest active FFL row for a company and store, either whole or as a single column.
 * Each method ends the one-row query from GetCurrentFFLQueryable with FirstOrDefault, so the
 * database runs only that query.
 */
using System.Data.Entity;
using System.Linq;

namespace TALLARIO.DataLayer
{
    public static class DataLayerExtensionMethods
    {
        public static FFL GetCurrentFFL(this DbSet<FFL> fflDbSet, int companyID, int storeID)
        {
            // Returns null when the store has no active FFL row.
            return fflDbSet.GetCurrentFFLQueryable(companyID, storeID).FirstOrDefault();
        }

        public static int GetCurrentFFLID(this DbSet<FFL> fflDbSet, int companyID, int storeID)
        {
            // With no matching row this returns 0 rather than null.
            return fflDbSet.GetCurrentFFLQueryable(companyID, storeID).Select(n => n.FFLID).FirstOrDefault();
        }

        public static bool GetCurrentFFLIsForm331012Enabled(this DbSet<FFL> fflDbSet, int companyID, int storeID)
        {
            // With no matching row this returns false, the same as a disabled form.
            return fflDbSet.GetCurrentFFLQueryable(companyID, storeID).Select(n => n.IsForm331012Enabled).FirstOrDefault();
        }

    }
}
