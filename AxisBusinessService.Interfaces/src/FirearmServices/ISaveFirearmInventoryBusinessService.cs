using AxisBusinessService.Model.DataModels;

namespace AxisBusinessService.Interfaces.FirearmServices
{
    /// <summary>
    /// Changes to a firearm's inventory record.
    /// </summary>
    public interface ISaveFirearmInventoryBusinessService
    {
        long SaveFirearmInventory(FirearmInventoryModel firearmInventory);
    }
}
