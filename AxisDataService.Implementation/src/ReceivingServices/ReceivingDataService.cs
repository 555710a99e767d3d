/*
 * Reads and saves receiving records through the DataAccessService inherited from DataServiceBase.
 * Reads use no-tracking queries limited to active rows, and standard terms are further limited to
 * the current CompanyId and StoreId. SaveReceivedItem updates or inserts one received item,
 * refreshes the received quantity of its purchase order detail, then commits both in a single
 * SaveChanges.
 */
using System.Collections.Generic;
using VALSAVEX.Common.Infrastructure.Resources;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisConstantLibrary;
using AxisDataService.Interfaces.ReceivingServices;

namespace AxisDataService.Implementation.ReceivingServices
{
    [Export(typeof(IReceivingDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ReceivingDataService : DataServiceBase, IReceivingDataService
    {
        #region Serial Items

        public List<ReceivedSerialItem> GetReceivedSerialItems(long receiveItemId)
        {
            return DataAccessService.NoTracking<ReceivedSerialItem>()
                .Where(x => x.ReceivedItemID == receiveItemId && x.Active)
                .ToList();
        }
        #endregion

        public List<StandardTerm> GetStandardTerms()
        {
            return DataAccessService.NoTracking<StandardTerm>()
                .Where(x => x.Active && x.CompanyID == CompanyId && x.StoreID == StoreId)
                .ToList();
        }
        public void SaveReceivedItem(ReceivedItem item)
        {
            // The id is tried first; when it finds nothing, the row with the same
            // PurchaseOrderDetailID is used, and SingleOrDefault throws if more than one row
            // matches.
            var localItem = DataAccessService.GetById<ReceivedItem>(item.ReceivedItemID)
                            ?? DataAccessService.NoTracking<ReceivedItem>().SingleOrDefault(x => x.PurchaseOrderDetailID == item.PurchaseOrderDetailID);

            if (localItem != null)
            {
                // On an existing record only quantity, cost and price are copied; other fields of
                // the incoming item are not written.
                localItem.QtyReceived = item.QtyReceived;
                localItem.ReceivedCost = item.ReceivedCost;
                localItem.Price = item.Price;
                HelperFunctions.UpdateCommonFields(localItem);
                DataAccessService.Update(localItem);
            }
            else
            {
                HelperFunctions.SetCommonFields(item);
                DataAccessService.Add(item);
            }

            // Runs on both branches and before SaveChanges, so the detail change is committed
            // together with the received item.
            UpdatePurchaseOrderDetail(item.PurchaseOrderDetailID);


            DataAccessService.SaveChanges();
        }

        private void UpdatePurchaseOrderDetail(long podId)
        {
            // Zero means the item has no purchase order detail, so nothing is refreshed.
            if (podId == 0)
                return;

            var detail = DataAccessService.GetById<PurchaseOrderDetail>(podId);
            detail.UpdateQtyReceived();
        }

        public ReceivedItem GetReceivedItem(long receivedItemId)
        {
            // Zero returns null without querying.
            if (receivedItemId == 0)
                return null;

            return DataAccessService.GetById<ReceivedItem>(receivedItemId);
        }

    }
}
