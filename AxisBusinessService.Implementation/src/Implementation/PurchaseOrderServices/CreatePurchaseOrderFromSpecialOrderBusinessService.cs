using System;
using System.ComponentModel.Composition;
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.PurchaseOrderServices;
using AxisDataService.Interfaces.PurchaseOrderServices;
using AxisBusinessService.Model.PurchaseOrderModel;
using AxisBusinessService.Interfaces.ProductServices;
using Axis.Shared.Common.Enums;
using AxisBusinessService.Model.Requests;

namespace AxisBusinessService.Implementation.PurchaseOrderServices
{
    [Export(typeof(ICreatePurchaseOrderFromSpecialOrderBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CreatePurchaseOrderFromSpecialOrderBusinessService : BusinessServiceBase, ICreatePurchaseOrderFromSpecialOrderBusinessService
    {
        /// <summary>
        /// Makes a Generic order for the vendor through the purchase order service, then links it
        /// to the special order. Linking happens only after the order has been created.
        /// </summary>
        PurchaseOrder ICreatePurchaseOrderFromSpecialOrderBusinessService.CreatePurchaseOrder(SpecialOrder specialOrder, Vendor vendor)
        {
            using(this.ServiceDataAccessHandle)
            {
                //Create request object
                var request = new CreatePurchaseOrderRequest();

                //Set VendorID on object
                request.VendorID = vendor.VendorID;

                //Set Purchase Order Type to Generic
                request.PurchaseOrderType = (short)PurchaseOrderType.Generic;

                //Call purchase order business service CreatePurchaseOrder method
                var poNew = ServiceLocator.GetInstance<IPurchaseOrderBusinessService>().CreatePurchaseOrder(request);

                //Get link PO and Special Order business service
                var linkPOSOBusinessService = ServiceLocator.GetInstance<ILinkPurchaseOrderSpecialOrderBusinessService>();
              
                //Link the purchase order to the special order
                linkPOSOBusinessService.LinkPurchaseOrderSpecialOrder(poNew, specialOrder);

                //return the purchase order
                return poNew;
            }
        }
    }
}
