using System;
using AxisBusinessService.Model.DataModels;

namespace AxisBusinessService.Interfaces.FirearmServices
{
    /// <summary>
    /// Which firearm regulations apply to the store.
    /// </summary>
    public interface IFirearmRegulationBusinessService
    {
        bool Is3310RequiredForPurchase(CustomerModel customer, Int32[] FirearmInventoryNumbers);

        bool Is3310EnabledForStore();
    }
}
