using System.Collections.Generic;
using AxisBusinessService.Model.PurchaseOrderModel;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices.Acknowledgement
{
    /// <summary>
    /// Fetches a vendor's order acknowledgements (exported under the electronic method type's number).
    /// </summary>
    public interface IRetrieveAcknowledgementElectronically
    {
        IList<ElectronicAcknowledgementHolder> RetrieveVendorOrderAcknowledgements(Vendor vendor);
    }
}
