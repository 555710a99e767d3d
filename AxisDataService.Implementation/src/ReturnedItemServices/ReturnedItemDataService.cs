/*
 * Reads the active lines of one vendor return as untracked entities and maps them to models. The
 * second query also eager-loads each line's returned firearms and their inventory records, then
 * attaches the active firearms to each model.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using TALLARIO.DataLayer;
using System.ComponentModel.Composition;
using AxisBaseDataService.Implementation;
using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.DataModels;
using AxisDataService.Interfaces.ReturnedItemServices;

namespace AxisDataService.Implementation.ReturnedItemServices
{
    /// <summary>
    /// The lines of vendor returns.
    /// </summary>
    [Export(typeof(IReturnedItemDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ReturnedItemDataService : DataServiceBase, IReturnedItemDataService
    {
        /// <summary>
        /// The active lines of the vendor return.
        /// </summary>
        public List<ReturnedItemModel> GetReturnedItemsByVendorReturnId(long vendorReturnId)
        {
            // The first ToList runs the filter in the database, so ConvertToModel only runs in
            // memory on the loaded rows.
            return DataAccessService.NoTracking<ReturnedItem>()
                .Where(x => x.VendorReturnID == vendorReturnId && x.Active)
                .ToList()
                .Select(x => x.ConvertToModel())
                .ToList();
        }

        /// <summary>
        /// The active lines of the vendor return, each with its active returned firearms.
        /// </summary>
        public List<ReturnedItemModel> GetReturnedItemsWithFirearmsByVendorReturnId(long vendorReturnId)
        {
            // Include brings in the firearms and their FirearmInventory in the same query, so the
            // mapping below reads only loaded data.
            return DataAccessService.NoTracking<ReturnedItem>()
                .Include(x => x.ReturnedFirearms.Select(f => f.FirearmInventory))
                .Where(x => x.VendorReturnID == vendorReturnId && x.Active)
                .ToList()
                .Select(x =>
                {
                    var model = x.ConvertToModel();
                    // Include loads every firearm of the line, so the inactive ones are dropped
                    // here in memory. LogNumber stays null when a firearm has no inventory record.
                    model.ReturnedFirearms = x.ReturnedFirearms.Where(f => f.Active).Select(f => new ReturnedFirearmModel
                    {
                        Id = f.ReturnedFirearmID,
                        ReturnedId = f.ReturnedItemID,
                        InventoryNumber = f.InventoryNumber,
                        LogNumber = f.FirearmInventory?.BoundBookNumber,
                        Active = f.Active
                    }).ToList();
                    return model;
                })
                .ToList();
        }
    }
}
