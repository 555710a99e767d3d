using System;
using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.Product
{
    /// <summary>
    /// Data service contract of ProductSnapShotDataService: snapshots by UPCs/range.
    /// </summary>
    public interface IProductSnapShotDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Despite the name, no UPC list is taken; only the date range and the current company and
        /// store filter the snapshots.
        /// </summary>
        List<ProductSnapShot> GetProductSnapShotByUPCListAndRange(DateTime startDate, DateTime endDate);
    }
}
