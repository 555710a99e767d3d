/*
 * Builds a merge message from the request and hands it to the base class's Send. Send stamps the
 * message with company, store, user and time and passes it to the store server transporter.
 */
using System.ComponentModel.Composition;
using System.Linq;
using DradaRex.Store.StoreMessages.Contract.Messages;
using UIModels.DataSync;
using UIRequestProcessorService.Interfaces.DataSync;

namespace AxisBusinessService.Implementation.DataSync.RequestProcessors
{
    /// <summary>
    /// Tells the other stores which customers were merged into which.
    /// </summary>
    [Export(typeof(ICustomerMergeDataSyncRequestProcessor))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CustomerMergeDataSyncRequestProcessor : DataSyncRequestProcessorBase, ICustomerMergeDataSyncRequestProcessor
    {
        public void SendCustomerMergeMessage(CustomerMergeMessageRequest request)
        {
            // ToList gives the message its own list of the merged-away customers' keys, next to
            // the surviving customer's key.
            Send(new CustomerMergeMessage
            {
                PrimaryCustomerDataSyncKey = request.PrimaryCustomerDataSyncKey,
                SecondaryCustomerDataSyncKeys = request.SecondaryCustomerDataSyncKeys.ToList()
            });
        }
    }
}
