using System.ComponentModel.Composition;
using AutoMapper;
using DradaRex.Store.StoreMessages.Contract.Messages;
using UIModels.DataSync;
using UIRequestProcessorService.Interfaces.DataSync;

namespace AxisBusinessService.Implementation.DataSync.RequestProcessors
{
    /// <summary>
    /// Sends a customer, with its addresses, phones, e-mails, web addresses, ID documents and
    /// external links, to the other stores.
    /// </summary>
    [Export(typeof(ICustomerDataSyncRequestProcessor))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CustomerDataSyncRequestProcessor : DataSyncRequestProcessorBase, ICustomerDataSyncRequestProcessor
    {
        static CustomerDataSyncRequestProcessor()
        {
            // The request and the message carry the same fields under the same names.
            Mapper.CreateMap<CustomerMessageRequest, CustomerMessage>();
            Mapper.CreateMap<AddressModel, AddressData>();
            Mapper.CreateMap<PhoneModel, PhoneData>();
            Mapper.CreateMap<EmailModel, EmailData>();
            Mapper.CreateMap<URLModel, URLData>();
            Mapper.CreateMap<IdentificationModel, IdentificationData>();
            Mapper.CreateMap<ExternalCustomerModel, ExternalCustomerData>();
        }

        public void SendCustomerMessage(CustomerMessageRequest request)
        {
            Send(Mapper.Map<CustomerMessageRequest, CustomerMessage>(request));
        }
    }
}
