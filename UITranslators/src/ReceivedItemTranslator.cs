/*
 * Builds UI received-item rows from received-item business models and fills in order, product and
 * customer details from the purchase order detail and customer passed alongside.
 * ToFlatReceivedItems makes one row per received item of a detail, first adding a blank received
 * item when the detail has none, so each detail gives at least one row. Serial tracking records
 * are converted by a separate one-to-one mapping.
 */
using AxisBusinessService.Model.DataModels;
using System.Collections.Generic;
using System.Linq;
using UIModels;

namespace UITranslators
{
    public static class ReceivedItemTranslator
    {
        public static ReceivedItem ToUIModel(this ReceivedItemModel model, PurchaseOrderDetailModel pod, CustomerModel customer)
        {
            if (model == null)
            {
                return null;
            }

            // ReceivedSerialItems must not be null, because Select is called on it directly.
            // EstimatedCost and QtyOrdered fall back to 0 when no detail is given.
            var result = new ReceivedItem
            {
                Active = model.Active,
                Id = model.Id,
                QtyReceived = model.QtyReceived,
                ReceivedDate = model.ReceivedDate,
                Price = model.Price,
                ReceivedSerialItems = new System.Collections.ObjectModel.ObservableCollection<ReceivedSerialItem>(
                    model.ReceivedSerialItems.Select(rsi => rsi.ToUIModel()).ToList()),
                PurchaseOrderDetail = pod,
                EstimatedCost = pod?.EstimatedCost ?? 0,
                QtyOrdered = pod?.QtyOrdered ?? 0,
            };

            if (pod != null)
            {
                result.UPC = pod.UPC;
                result.QtyOrderedDisplay = pod.QtyOrdered;
                result.PurchaseOrderDetailId = pod.Id;
                result.ProductId = pod.ProductId;
                // SetCost receives both the received item and the detail. The received item's own
                // ReceivedCost is copied directly only in the else branch below.
                result.SetCost(model, pod);
                result.VendorId = pod.VendorId;

                if (pod.Product != null)
                {
                    result.ManufacturerNumber = pod.Product.Manufacturer;
                    result.ProductDescription = pod.Product.Description;
                    result.IsFirearm = pod.Product.IsFirearm;
                    result.IsSerializedItem = pod.Product.IsSerialized;
                    result.Product = pod.Product.ToUIModel();
                    result.LastCost = pod.Product.LastCost;
                    result.ItemNumber = pod.Product.ItemNumber;

                    // An Id of 0 marks a received item with no stored id, such as the blank one
                    // that ToFlatReceivedItems adds. Its price is replaced by the product's price,
                    // while other items keep model.Price.
                    if (model.Id == 0)
                    {
                        result.Price = pod.Product.Price;
                    }
                }
            }
            else
            {
                // With no detail, a null ReceivedCost becomes 0.
                result.ReceivedCost = model.ReceivedCost ?? 0;
            }

            if (customer != null)
            {
                result.CustomerName = customer.FullName;
            }

            return result;
        }

        public static List<ReceivedItem> ToFlatReceivedItems(this PurchaseOrderDetailModel pod, CustomerModel customer)
        {
            if (pod == null)
            {
                return null;
            }

            //there is something wrong with projection if receivedItem doesn't exist
            if (!pod.ReceivedItems.Any())
            {
                // The blank item is added to the detail's own collection, so the caller's detail
                // is changed and a later call finds it already there. Its Id stays 0, so ToUIModel
                // prices it from the product. The date comes from DateTime.Now, which is local
                // time.
                pod.ReceivedItems.Add(new ReceivedItemModel { Active = true, ReceivedDate = System.DateTime.Now });
            }

            return pod.ReceivedItems.Select(x => x.ToUIModel(pod, customer)).ToList();
        }

        /// <summary>
        /// Copies each field by name; only the casing differs on the target, for example CustomerId
        /// becomes CustomerID and ProductId becomes ProductID.
        /// </summary>
        public static SerialTrack ToUIModel(this SerialTrackModel model)
        {
            if (model == null)
            {
                return null;
            }

            return new SerialTrack
            {
                Active = model.Active,
                SerialTrackId = model.SerialTrackId,
                Id = model.Id,
                CustomerID = model.CustomerId,
                SerialNumber = model.SerialNumber,
                ProductID = model.ProductId,
                VendorID = model.VendorId,
                DateIn = model.DateIn,
                DateOut = model.DateOut,
                UPC = model.UPC,
                Manufacturer = model.Manufacturer,
                Description = model.Description,
            };
        }


    }
}
