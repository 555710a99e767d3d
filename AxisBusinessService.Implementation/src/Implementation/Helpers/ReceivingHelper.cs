/*
 * Converts receiving requests and inventory models into new, active data-layer entities for
 * received quantities and serial-numbered items, without adding them to any context. Each method
 * copies fields one to one. The two serial-item overloads differ by source: a
 * FirearmInventoryModel brings full firearm details, while a SerialTrackModel brings only serial
 * number, UPC, manufacturer and track id.
 */
using TALLARIO.DataLayer;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.ReceivingModels;

namespace AxisBusinessService.Implementation.Helpers
{
    public static class ReceivingHelper
    {
        public static ReceivedItem CreateReceivedItem(this SaveReceivingItemRequest request)
        {
            var receivedItem = new ReceivedItem
            {
                QtyReceived = request.QtyReceivedInThisRound,
                PurchaseOrderDetailID = request.PurchaseOrderDetailId,
                Active = true,
                ReceivedCost = request.ReceivedCost,
                Price = request.Price
            };
            return receivedItem;
        }

        public static ReceivedSerialItem CreateReceivedSerialItem(this FirearmInventoryModel firearmInventory)
        {
            var receivedSerialItem = new ReceivedSerialItem
            {
                UPC = firearmInventory.UPC,
                Model = firearmInventory.Model,
                Manufacturer = firearmInventory.Manufacturer,
                SerialNumber = firearmInventory.SerialNumber,
                GaugeCaliber = firearmInventory.GaugeCaliber,
                FirearmDescription = firearmInventory.Description,
                ManufacturerNbr = firearmInventory.ManufacturerNbr,
                Importer = firearmInventory.Importer,
                BarrelLength = firearmInventory.BarrelLength,
                TypeOfAction = firearmInventory.TypeOfAction,
                Active = true
            };

            // A model Id of 0 is stored as a null InventoryNumber instead of a link to inventory
            // number 0.
            receivedSerialItem.InventoryNumber =
                firearmInventory.Id != 0
                ? (int?)firearmInventory.Id
                : null;

            receivedSerialItem.IsForm331012Firearm = firearmInventory.IsForm331012Firearm;
            receivedSerialItem.Cost = firearmInventory.Cost;
            receivedSerialItem.IsManufacturingBoundBook = firearmInventory.IsManufacturingBoundBook;

            return receivedSerialItem;
        }

        public static ReceivedSerialItem CreateReceivedSerialItem(this SerialTrackModel serialTrack)
        {
            var receivedSerialItem = new ReceivedSerialItem
            {
                SerialNumber = serialTrack.SerialNumber,
                Active = true,
                SerialTrackID = serialTrack.Id,
                UPC = serialTrack.UPC,
                Manufacturer = serialTrack.Manufacturer
            };
            // Same rule for serial tracks: an Id of 0 becomes a null SerialTrackID.
            if (receivedSerialItem.SerialTrackID == 0)
            {
                receivedSerialItem.SerialTrackID = null;
            }
            return receivedSerialItem;
        }
    }
}
