using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBusinessService.Interfaces.ReceivingServices;
using Microsoft.Practices.ServiceLocation;
using UIRequestProcessorService.Interfaces;
using UITranslators;

namespace AxisBusinessService.Implementation.ReceivingService
{
    /// <summary>
    /// Receiving for callers that work with the receiving screen's rows: translates between the UI
    /// rows and the receiving business service.
    /// </summary>
    [Export(typeof(IReceivingService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ReceivingRequestProcessorService : IReceivingService
    {
        /// <summary>
        /// A business service is resolved for each call, since it disposes its unit of work when
        /// the call ends.
        /// </summary>
        private static IReceivingBusinessService ReceivingBusinessService
        {
            get { return ServiceLocator.Current.GetInstance<IReceivingBusinessService>(); }
        }

        public List<UIModels.ReceivedItem> GetPurchaseOrderReceivedItems(long purchaseOrderId)
        {
            return ReceivingBusinessService.GetPurchaseOrderDetailsWithReceivedItems(purchaseOrderId)
                .SelectMany(pod => pod.ToFlatReceivedItems(null))
                .ToList();
        }

        public void SaveReceivedItem(UIModels.ReceivedItem receivedItem)
        {
            ReceivingBusinessService.SaveReceivedItem(new TALLARIO.DataLayer.ReceivedItem
            {
                ReceivedItemID = receivedItem.Id,
                PurchaseOrderDetailID = receivedItem.PurchaseOrderDetailId,
                QtyReceived = receivedItem.QtyReceived,
                ReceivedDate = receivedItem.ReceivedDate,
                ReceivedCost = receivedItem.ReceivedCost,
                Price = receivedItem.Price,
                Active = receivedItem.Active
            });
        }
    }
}
