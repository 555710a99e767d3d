/*
 * Builds a not-duplicate message from the request and sends it through the base class's Send. Send
 * stamps the message with company, store, user and time before passing it on, just as the merge
 * message is handled.
 */
using System.ComponentModel.Composition;
using System.Linq;
using DradaRex.Store.StoreMessages.Contract.Messages;
using UIModels.DataSync;
using UIRequestProcessorService.Interfaces.DataSync;

namespace AxisBusinessService.Implementation.DataSync.RequestProcessors
{
    /// <summary>
    /// Tells the other stores which customers were marked as not duplicates of one another.
    /// </summary>
    [Export(typeof(ICustomerNotDuplicateDataSyncRequestProcessor))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CustomerNotDuplicateDataSyncRequestProcessor : DataSyncRequestProcessorBase, ICustomerNotDuplicateDataSyncRequestProcessor
    {
        public void SendCustomerNotDuplicateMessage(CustomerNotDuplicateMessageRequest request)
        {
            // The primary key names one customer; ToList puts the keys of the customers it was
            // judged distinct from into a list of the message's own.
            Send(new CustomerNotDuplicateMessage
            {
                PrimaryCustomerDataSyncKey = request.PrimaryCustomerDataSyncKey,
                SecondaryCustomerDataSyncKeys = request.SecondaryCustomerDataSyncKeys.ToList()
            });
        }
    }
}
