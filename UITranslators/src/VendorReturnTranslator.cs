/*
 * Converts vendor returns between business and UI models. The inbound direction represents the
 * vendor as a new Vendor holding only its id and leaves ReturnedItems unset. The outbound
 * direction reads the vendor id back and converts each returned item through the returned-item
 * translator.
 */
using System.Linq;
using AxisBusinessService.Model.DataModels;
using UIModels;

namespace UITranslators
{
    public static class VendorReturnTranslator
    {
        public static VendorReturn ToUIModel(this VendorReturnModel model)
        {
            if (model == null) return null;
            return new VendorReturn
            {
                Id = model.Id,
                ReturnsSystemPoId = model.ReturnsPurchaseOrderId,
                ReturnDate = model.ReturnDate,
                RMANumber = model.RMANumber,
                Vendor = new Vendor{Id = model.VendorId}
            };
        }
        
        public static VendorReturnModel ToBusinessModel(this VendorReturn uiModel)
        {
            if (uiModel == null) return null;
            // A null Vendor or ReturnedItems on the UI model throws here, because the vendor id is
            // read directly and the items are enumerated.
            return new VendorReturnModel
            {
                Id = uiModel.Id,
                ReturnsPurchaseOrderId = uiModel.ReturnsSystemPoId,
                ReturnDate = uiModel.ReturnDate,
                RMANumber = uiModel.RMANumber,
                VendorId = uiModel.Vendor.Id,
                ReturnedItems = uiModel.ReturnedItems.Select(x => x.ToBusinessModel()).ToList()
            };
        }
    }
}
