/*
 * Declares reads of firearm products, as composable queries or by UPC, and setters keyed by
 * product id for a product's user-defined UPC flag, its active flag and its bound-book UPC.
 */
using System.Collections.Generic;
using System.Linq;

using AxisBaseDataService.Interfaces;

namespace AxisDataService.Interfaces.Product
{
    /// <summary>
    /// Data service contract of FirearmProductDataService: firearm products, user-defined/bound-book UPC.
    /// </summary>
    public interface IFirearmProductDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Both query members return IQueryable, so callers can add filters before the query runs.
        /// </summary>
        IQueryable<TALLARIO.DataLayer.Product> GetFirearms();

        IQueryable<TALLARIO.DataLayer.Product> GetUserDefinedFirearms();

        TALLARIO.DataLayer.Product GetFirearm(string upc);

        void SetIsUserDefinedUPC(long productId, bool isUserDefinedUpc);

        void SetIsUserDefinedUPCActive(long productId, bool isUserDefinedUpcActive);

        void SetBoundBookUpc(long productId, string upc);

        /// <summary>
        /// Takes firearm inventory ids as int and yields product ids as long.
        /// </summary>
        IEnumerable<long> GetFirearmProductIds(IEnumerable<int> firearmInventoryIds);
    }
}
