/*
 * Converts purchase orders and their detail lines between the receiving screen's UI models and the
 * business models, in both directions. The order-level conversions hand each detail line to the
 * detail-level conversions in this class. Those in turn pass products, received items and the
 * invoiced item to ToUIModel and ToBusinessModel extensions defined elsewhere. Each conversion
 * here returns null for null input. The two directions are not mirror images: several fields, such
 * as EmployeeId, Vendor, UpdateUserName and the detail's UPC and Description, are filled only when
 * building the UI model, so a round trip does not carry them back.
 */
using Axis.Shared.Common.Enums;
using AxisBusinessService.Model.DataModels;
using AxisConstantLibrary;
using System;
using System.Linq;
using UIModels;

namespace UITranslators
{
    /// <summary>
    /// Both UI and business types are named PurchaseOrderModel, so the extension overload that runs
    /// is picked by the static type of the receiver, not by the method name.
    /// </summary>
    public static class PurchaseOrderTranslator
    {
        /// <summary>
        /// A null detail list becomes an empty list, so callers can enumerate PurchaseOrderDetails
        /// without a null check.
        /// </summary>
        public static PurchaseOrderModel ToBusinessModel(this UIModels.Receiving.PurchaseOrderModel uiModel)
        {
            if (uiModel == null)
            {
                return null;
            }

            // Each detail goes through PurchaseOrderDetail.ToBusinessModel below, so a null entry
            // in the UI list becomes a null element in the business list rather than being
            // skipped.
            var result = new PurchaseOrderModel
            {
                Active = uiModel.Active,
                Id = uiModel.PurchaseOrderID,
                PurchaseOrderNumber = uiModel.PurchaseOrderNumber,
                BillToName = uiModel.BillToName,
                BillToAddr1 = uiModel.BillToAddr1,
                BillToAddr2 = uiModel.BillToAddr2,
                BillToAddrCity = uiModel.BillToAddrCity,
                IsFullyInvoiced = uiModel.IsFullyInvoiced,
                IsFullyReceived = uiModel.IsFullyReceived,
                BillToAddrCountry = uiModel.BillToAddrCountry,
                BillToAddrState = uiModel.BillToAddrState,
                BillToAddrZip = uiModel.BillToAddrZip,
                CancellationDate = uiModel.CancellationDate,
                StandardTermId = uiModel.StandardTermID,
                VendorOrderNo = uiModel.VendorOrderNumber,
                ReceivingMemo = uiModel.ReceivingMemo,
                ShipDate = uiModel.ShipDate,
                Emailed = uiModel.Emailed,
                OtherTrx = uiModel.OtherTrx,
                Terms = uiModel.Terms,
                ShipVia = uiModel.ShipVia,
                EmployeeLastName = uiModel.EmployeeLastName,
                PurchaseOrderDate = uiModel.PurchaseOrderDate,
                IgnoreQtyOnOrder = uiModel.IgnoreQtyOnOrder,
                AcquisitionDate = uiModel.AcquisitionDate,
                VendorInvoiceId = uiModel.VendorInvoiceId,
                VendorId = uiModel.VendorId,
                PurchaseOrderDetails = uiModel.PurchaseOrderDetails?.Select(x => x.ToBusinessModel()).ToList() ?? new System.Collections.Generic.List<PurchaseOrderDetailModel>()
            };

            // PurchaseOrderType is assigned only for returns. Any other POType leaves the business
            // model's default value in place.
            if (uiModel.POType == PurchaseOrderType.Return)
            {
                result.PurchaseOrderType = PurchaseOrderType.Return;
            }

            // Fields such as EmployeeId, Vendor and ReceivedStatus are not set here, so they keep
            // the business model's defaults.
            return result;
        }

        /// <summary>
        /// Null details become an empty ObservableCollection. AcquisitionDate falls back to the
        /// current local time when missing. Vendor is rebuilt with only its name and id.
        /// </summary>
        public static UIModels.Receiving.PurchaseOrderModel ToUIModel(this PurchaseOrderModel model)
        {
            // A null order gives null, so callers that convert lists keep a null entry in the
            // matching position.
            if (model == null)
            {
                return null;
            }

            // DateTime.Now is read at each call, so two conversions of one order with no
            // AcquisitionDate show different times. Because ToBusinessModel copies AcquisitionDate
            // back, saving that UI model stores the fallback time as the real date. The Vendor
            // built here is a new object, so edits to it do not reach model.Vendor.
            return new UIModels.Receiving.PurchaseOrderModel
            {
                Active = model.Active,
                PurchaseOrderID = model.Id,
                PurchaseOrderNumber = model.PurchaseOrderNumber,
                BillToName = model.BillToName,
                BillToAddr1 = model.BillToAddr1,
                BillToAddr2 = model.BillToAddr2,
                BillToAddrCity = model.BillToAddrCity,
                Emailed = model.Emailed,
                IsFullyInvoiced = model.IsFullyInvoiced,
                IsFullyReceived = model.IsFullyReceived,
                ReceivingMemo = model.ReceivingMemo,
                StandardTermID = model.StandardTermId,
                VendorOrderNumber = model.VendorOrderNo,
                BillToAddrCountry = model.BillToAddrCountry,
                BillToAddrState = model.BillToAddrState,
                BillToAddrZip = model.BillToAddrZip,
                CancellationDate = model.CancellationDate,
                EmployeeLastName = model.EmployeeLastName,
                EmployeeId = model.EmployeeId,
                OtherTrx = model.OtherTrx,
                Terms = model.Terms,
                ShipVia = model.ShipVia,
                ShipDate = model.ShipDate,
                IgnoreQtyOnOrder = model.IgnoreQtyOnOrder,
                PurchaseOrderDate = model.PurchaseOrderDate,
                VendorId = model.VendorId,
                POType = model.PurchaseOrderType,
                ZenlaNexStage = Axis.Shared.Common.Helpers.EnumDescriptionHelper.GetEnumDescription(model.ZenlaNexStage),
                ReceivedStatusDisplay = ReceivedStatus(model),
                AcquisitionDate = model.AcquisitionDate ?? DateTime.Now,
                VendorInvoiceId = model.VendorInvoiceId,
                PurchaseOrderDetails = model.PurchaseOrderDetails != null
                    ? new System.Collections.ObjectModel.ObservableCollection<PurchaseOrderDetail>(model.PurchaseOrderDetails.Select(x => x.ToUIModel()))
                    : new System.Collections.ObjectModel.ObservableCollection<PurchaseOrderDetail>(),
                Vendor = model.Vendor != null ? new Vendor { Name = model.Vendor.VendorName, Id = model.Vendor.VendorId } : null,
                UpdateUserName = model.UpdateUserName,
                ZenlaNexPurchaseOrderNumber = model.ZenlaNexPurchaseOrderNumber,
                GearfireRecordId = model.GearfireRecordId
            };
        }

        /// <summary>
        /// InProgess is shown as "In Progress". Every other status is shown as its enum name.
        /// </summary>
        private static string ReceivedStatus(PurchaseOrderModel model)
        {
            // The enum member is spelled InProgess in code. Only that member gets a hand-written
            // label with a space.
            if(model.ReceivedStatus == PurchaseOrderReceivedStatus.InProgess)
            {
                return "In Progress";
            }

            // Enum ToString gives the member name, or the number as text if the value matches no
            // defined member.
            return model.ReceivedStatus.ToString();
        }

        /// <summary>
        /// Precondition: model.Product and model.ReceivedItems must be non-null, because both are
        /// dereferenced without checks. Received items are built with this detail as their parent
        /// and with no customer.
        /// </summary>
        public static PurchaseOrderDetail ToUIModel(this PurchaseOrderDetailModel model)
        {
            // The null check comes first because the initializer below dereferences model.Product
            // and model.ReceivedItems.
            if (model == null)
            {
                return null;
            }

            // ProductID is read from Product.ProductId, not from the detail's own ProductId, so if
            // the two disagree the UI shows the product's id. UPC and Description are flattened
            // copies taken from Product, so editing them in the UI does not change the nested
            // Product.
            return new PurchaseOrderDetail
            {
                Active = model.Active,
                Id = model.Id,
                QtyInvoiced = model.QtyInvoiced,
                QtyOrdered = model.QtyOrdered,
                UPC = model.Product.UPC,
                Description = model.Product.Description,
                EstimatedAdjustedCost = model.EstimatedAdjustedCost,
                EstimatedCost = model.EstimatedCost,
                EstimatedDiscountAmount = model.EstimatedDiscountAmount,
                EstimatedDiscountPercent = model.EstimatedDiscountPercent,
                ProductID = model.Product.ProductId,
                PurchaseOrderId = model.PurchaseOrderId,
                VendorId = model.VendorId,
                ReceivedItems = new System.Collections.ObjectModel.ObservableCollection<ReceivedItem>(model.ReceivedItems.Select(x => x.ToUIModel(model, null))),
                InvoicedItem = model.InvoicedItem.ToUIModel(),
                Product = model.Product.ToUIModel(),
                ExtEstimatedCost = model.ExtEstimatedCost,
            };
        }

        /// <summary>
        /// The product is converted through ProductTranslator. A null Product becomes null, because
        /// that conversion returns null for null input.
        /// </summary>
        public static PurchaseOrderDetailModel ToBusinessModel(this PurchaseOrderDetail uiModel)
        {
            // Returning null here keeps a null list entry in place when
            // PurchaseOrderModel.ToBusinessModel maps the details.
            if (uiModel == null)
            {
                return null;
            }

            // ProductId is copied from the UI's ProductID field and not from Product, so a changed
            // Product with a stale ProductID gives a business detail whose two ids differ.
            // ReceivedItems, InvoicedItem, UPC and Description are not set here, so the business
            // detail keeps its own defaults for them.
            return new PurchaseOrderDetailModel
            {
                Active = uiModel.Active,
                Id = uiModel.Id,
                QtyInvoiced = uiModel.QtyInvoiced,
                QtyOrdered = uiModel.QtyOrdered,
                EstimatedAdjustedCost = uiModel.EstimatedAdjustedCost,
                EstimatedCost = uiModel.EstimatedCost,
                EstimatedDiscountAmount = uiModel.EstimatedDiscountAmount,
                EstimatedDiscountPercent = uiModel.EstimatedDiscountPercent,
                ProductId = uiModel.ProductID,
                PurchaseOrderId = uiModel.PurchaseOrderId,
                Product = uiModel.Product.ToBusinessModel(),
                ExtEstimatedCost = uiModel.ExtEstimatedCost,
                VendorId = uiModel.VendorId
            };
        }
    }
}
