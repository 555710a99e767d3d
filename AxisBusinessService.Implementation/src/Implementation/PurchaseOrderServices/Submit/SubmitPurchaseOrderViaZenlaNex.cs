/*
 * Submits a purchase order to the ZenlaNex service. It looks up the vendor's WCF submit method and
 * converts the order with the converter registered under that method's name. It parses credentials
 * from the method's settings, wraps the converted order in a POSubmitResponse, and returns
 * whatever the service gives back.
 */
using System.ComponentModel.Composition;
using TALLARIO.DataLayer;
using AldaRio.Interfaces;
using AldaRio.Model;
using OrderImporter;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.PurchaseOrderServices.Submit;
using AxisConstantLibrary;
using AxisDataService.Interfaces.VendorServices;
using AxisDataConversion.Interfaces.PurchaseOrderConversion;

namespace AxisBusinessService.Implementation.PurchaseOrderServices.Submit
{
    /// <summary>
    /// Exported under contract name 3000 with the ISubmitPurchaseOrderViaZenlaNex type. NonShared
    /// gives each import its own instance, so the order fields are not shared between imports.
    /// </summary>
    [Export("3000", typeof(ISubmitPurchaseOrderViaZenlaNex))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SubmitPurchaseOrderViaZenlaNex : BusinessServiceBase, ISubmitPurchaseOrderViaZenlaNex
    {
        private PurchaseOrder _purchaseOrder;
        private ElectronicMethod _electronicMethod;

        IPOSubmitResponse ISubmitPurchaseOrderViaZenlaNex.SubmitPurchaseOrder(PurchaseOrder purchaseOrder)
        {
            InitializeData(purchaseOrder);
            var outgoingData = GetOutgoingData();
            return SendData(outgoingData);
        }

        private void InitializeData(PurchaseOrder purchaseOrder)
        {
            _purchaseOrder = purchaseOrder;
            // The vendor needs a SubmitPO method of type WCF. Its MethodName picks the
            // converter and its settings supply the credentials.
            _electronicMethod =
                DataServiceUnitOfWork.ResolveDataService<IVendorDataService>()
                    .GetVendorElectronicMethodByInterfaceType(purchaseOrder.Vendor,
                    InterfaceType.SubmitPO, ElectronicMethodType.WCF);
        }

        private Order GetOutgoingData()
        {
            return this.ServiceLocator.GetInstance<IZenlaNexPurchaseOrderEntityConverter>(_electronicMethod.MethodName)
                .ConvertToZenlaNexFormat(_purchaseOrder);
        }

        private IPOSubmitResponse SendData(Order order)
        {
            IZenlaNexCredentials credentials =
                ElectronicMethodConnectionParser.ParseAucOrderCredentials(_electronicMethod.CommunicationSettings);
            var zenlaNex = this.ServiceLocator.GetInstance<IZenlaNexService>();
            // The converted order goes out inside the response object, and the result of
            // SubmitOrder is returned to the caller as is.
            IPOSubmitResponse response = new POSubmitResponse()
            {
                Order = order
            };
            return zenlaNex.SubmitOrder(credentials, response);
        }
    }
}
