/*
 * Maps vendors between entity and model, carrying only the vendor ID and the customer number in
 * either direction.
 */
using TALLARIO.DataLayer;
using AxisBusinessService.Model.DataModels;

namespace AxisBusinessService.Implementation.Translators
{
    public static class VendorTranslator
    {
        #region converters
         
        public static Vendor ToEntity(this VendorModel model)
        {
            // There is no null check, so the model must not be null. A new Vendor gets only these
            // two values, and its other members stay at their defaults.
            var entity = new Vendor
            {
                VendorID = model.VendorId,
                CustomerNumber = model.CustomerNumber,
            }; 
            return entity;
        }

        public static VendorModel ToModel(this Vendor vendor)
        { 
            return new VendorModel()
            {
                VendorId = vendor.VendorID,
                CustomerNumber = vendor.CustomerNumber
            };
        }
        #endregion
    }
}
