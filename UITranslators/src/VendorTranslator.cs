/*
 * Converts vendors and vendor invoices between UI models and business models as extension methods,
 * choosing the overload by the argument's static type. Every method returns null for null input.
 * Vendor conversion copies four fields each way. Invoices going to the business model send only
 * the editable fields and their lines, while invoices coming back also fill display-only fields
 * and convert child invoices recursively through the same ToUIModel.
 */
using System.Linq;
using AxisBusinessService.Model.DataModels;
using UIModels;

namespace UITranslators
{
    /// <summary>
    /// Vendor and vendor invoice translators; a vendor carries only id, name, back orders and
    /// customer number.
    /// </summary>
    public static class VendorTranslator
    {
        /// <summary>
        /// Id maps to VendorId and Name to VendorName; no other vendor field is sent.
        /// </summary>
        public static VendorModel ToBusinessModel(this Vendor uiModel)
        {
            if (uiModel == null) return null;
            return new VendorModel
            {
                VendorId = uiModel.Id,
                VendorName = uiModel.Name,
                BackOrders = uiModel.BackOrders,
                CustomerNumber = uiModel.CustomerNumber,

            };
        }

        /// <summary>
        /// Exact reverse of the mapping above, so a round trip keeps id, name, back orders and
        /// customer number.
        /// </summary>
        public static Vendor ToUIModel(this VendorModel model)
        {
            if (model == null) return null;
            return new Vendor
            {
                Id = model.VendorId,
                Name = model.VendorName,
                BackOrders = model.BackOrders,
                CustomerNumber = model.CustomerNumber,
            };
        }

        public static VendorInvoiceModel ToBusinessModel( this VendorInvoice uiModel)
        {
            if (uiModel == null) return null;
            // InvoiceAmount is read through the UI getter, which turns null into 0, so the
            // business model gets 0 rather than null. VendorName, IsPosted, LastReceivedDate, the
            // reference descriptions, ParentVendorInvoiceID and Children are not copied in this
            // direction.
            VendorInvoiceModel model =  new VendorInvoiceModel
            {
                Id = uiModel.Id,
                VendorId =  uiModel.VendorID,
                InvoiceReferenceNumber = uiModel.InvoiceReferenceNumber,
                InvoiceDate =  uiModel.InvoiceDate,
                InvoiceAmount = uiModel.InvoiceAmount,
                InvoiceDueDate = uiModel.InvoiceDueDate,
                InvoiceTerms = uiModel.InvoiceTerms,
                InvoiceMemo = uiModel.InvoiceMemo,
                Active = uiModel.Active,
                InvoiceShippingAmount = uiModel.InvoiceShippingAmount,
                InvoiceUnappliedDiscountAmount = uiModel.InvoiceUnappliedDiscountAmount,
                StandardTermId = uiModel.StandardTermId,
                InvoiceStatus = uiModel.InvoiceStatus,
                IsCreditMemo = uiModel.IsCreditMemo                
            };
             // Invoice lines are copied only when present, so a null list stays null instead of
             // throwing.
             if (uiModel.InvoicedItems != null) model.InvoicedItems = uiModel.InvoicedItems.Select(ii => ii.ToBusinessModel()).ToList();
            // The model holds invoice lines only when the UI model had a list.
            return model;
        }

        /// <summary>
        /// A receiving invoice carries no vendor, date, terms or status, so those stay at their
        /// defaults.
        /// </summary>
        public static VendorInvoiceModel ToBusinessModel(this UIModels.Receiving.PurchaseOrderInvoice uiModel)
        {
            // Chosen over the VendorInvoice overload only when the argument's static type is
            // PurchaseOrderInvoice.
            if (uiModel == null) return null;
            // Invoice lines are not copied here, so the business model's InvoicedItems is left as
            // its constructor sets it.
            return new VendorInvoiceModel
            {
                Id = uiModel.Id,
                InvoiceReferenceNumber = uiModel.InvoiceReferenceNumber,
                InvoiceAmount = uiModel.InvoiceAmount,
                InvoiceShippingAmount = uiModel.InvoiceShippingAmount,
                InvoiceUnappliedDiscountAmount = uiModel.InvoiceUnappliedDiscountAmount,
                InvoiceDueDate = uiModel.InvoiceDueDate,
            };
        }

        /// <summary>
        /// VendorId is cast to int, and both Children and InvoicedItems are enumerated without
        /// checks, so either being null throws.
        /// </summary>
        public static VendorInvoice ToUIModel(this VendorInvoiceModel model)
        {
            if (model == null) return null;
            // Each value passes through the UI model's setters, so a null InvoiceAmount is stored
            // as 0 and a change notification is raised per property while the object is filled.
            // Children converts each child with this same method, so every child in the tree must
            // have non-null Children and InvoicedItems or the conversion throws.
            return new VendorInvoice
            {
                Id = model.Id,
                VendorID = (int)model.VendorId,
                VendorName = model.VendorName,
                InvoiceReferenceNumber = model.InvoiceReferenceNumber,
                InvoiceDate = model.InvoiceDate,
                InvoiceAmount = model.InvoiceAmount,
                InvoiceDueDate = model.InvoiceDueDate,
                InvoiceTerms = model.InvoiceTerms,
                InvoiceMemo = model.InvoiceMemo,
                Active = model.Active,
                InvoiceShippingAmount = model.InvoiceShippingAmount,
                InvoiceUnappliedDiscountAmount = model.InvoiceUnappliedDiscountAmount,
                StandardTermId = model.StandardTermId,
                InvoiceStatus = model.InvoiceStatus,
                IsCreditMemo = model.IsCreditMemo,
                LastReceivedDate = model.LastReceivedDate,
                IsPosted = model.IsAccountingPosted,
                ReferencedPODescription = model.PurchaseOrderDescription,
                ReferencedVenorOrderDescription = model.VenorOrderDescription,
                ParentVendorInvoiceID = model.ParentVendorInvoiceID,
                Children = model.Children.Select(a => a.ToUIModel()).ToList(),
                InvoicedItems = model.InvoicedItems.Select(ii => ii.ToUIModel()).ToList()
            };
        }
    }
}
