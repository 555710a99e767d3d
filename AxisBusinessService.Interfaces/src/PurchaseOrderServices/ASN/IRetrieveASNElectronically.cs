using System.Collections.Generic;
using AxisBusinessService.Model.PurchaseOrderModel;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices.ASN
{
    /// <summary>
    /// Fetches a vendor's advance shipping notices (exported under the electronic method type's number).
    /// </summary>
    public interface IRetrieveASNElectronically
    {
        IList<ElectronicASNHolder> RetrieveVendorOrderASNs(Vendor vendor);
    }
}
