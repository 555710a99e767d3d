/*
 * Converts vendor import data in two separate steps. First, the UI model becomes the business
 * model, carrying every vendor, address, phone, email and code field plus its extra key-value
 * properties. Second, the business model becomes the Excel model, which receives only the vendor
 * name, the FTP fields and two identifier numbers. The steps are independent, so fields such as
 * terms, address or codes are not carried into the Excel model.
 */
using System.Collections.Generic;
using AxisBusinessService.Excel.Model;
using AxisBusinessService.Model.Vendor;
using UIModels;

namespace UITranslators
{
    public static class VendorImportTranslator
    {
        public static VendorImportModel ToBusinessModel(this VendorImportUIModel vendorImportUIModel)
        {
            if (vendorImportUIModel == null) return null;
            // Fields are copied one to one by name. A field added to both models needs a line
            // here, or it is dropped without any error.
            VendorImportModel vendorImportModel = new VendorImportModel
            {
                VendorName = vendorImportUIModel.VendorName,
                FTPAddress = vendorImportUIModel.FTPAddress,
                FTPUserID = vendorImportUIModel.FTPUserID,
                FTPPassword = vendorImportUIModel.FTPPassword,
                DunBradstreetNumber = vendorImportUIModel.DunBradstreetNumber,
                FFLNumber = vendorImportUIModel.FFLNumber,
                VendorExpirationDate = vendorImportUIModel.VendorExpirationDate,
                VendorTerms = vendorImportUIModel.VendorTerms,
                VendorNotes = vendorImportUIModel.VendorNotes,
                BackOrders = vendorImportUIModel.BackOrders,
                LeadTimeDays = vendorImportUIModel.LeadTimeDays,
                IsTransferAgent = vendorImportUIModel.IsTransferAgent,
                IsManufacturer = vendorImportUIModel.IsManufacturer,
                CustomerNumber = vendorImportUIModel.CustomerNumber,
                ShippingBreakMin = vendorImportUIModel.ShippingBreakMin,
                AddressType = vendorImportUIModel.AddressType,
                Country = vendorImportUIModel.Country,
                Address1 = vendorImportUIModel.Address1,
                Address2 = vendorImportUIModel.Address2,
                City = vendorImportUIModel.City,
                State = vendorImportUIModel.State,
                Zip = vendorImportUIModel.Zip,
                PhoneType = vendorImportUIModel.PhoneType,
                Phone = vendorImportUIModel.Phone,
                Voice = vendorImportUIModel.Voice,
                Text = vendorImportUIModel.Text,
                EmailType = vendorImportUIModel.EmailType,
                EmailAddress = vendorImportUIModel.EmailAddress,
                Active = vendorImportUIModel.Active,
                VendorCode = vendorImportUIModel.VendorCode,
                ParentVendorCode = vendorImportUIModel.ParentVendorCode,
                WarehouseCode = vendorImportUIModel.WarehouseCode
            };

            // Entries are added one at a time into the business model's AdditionalProperties,
            // which the new model must already provide. A null collection on the UI model throws
            // when enumerated, and Add may reject a key that is already present.
            foreach (KeyValuePair<string, string> property in vendorImportUIModel.AdditionalProperties)
            {
                vendorImportModel.AdditionalProperties.Add(property.Key, property.Value);
            }
            return vendorImportModel;
        }

        public static VendorImport ToExcelModel(this VendorImportModel vendorImportModel)
        {
            if (vendorImportModel == null) return null;
            // Each value goes through ToString, so a null field throws NullReferenceException
            // instead of mapping to null.
            return new VendorImport
            {
                VendorName = vendorImportModel.VendorName.ToString(),
                FTPAddress = vendorImportModel.FTPAddress.ToString(),
                FTPUserID = vendorImportModel.FTPUserID.ToString(),
                FTPPassword = vendorImportModel.FTPPassword.ToString(),
                DunBradstreetNumber = vendorImportModel.DunBradstreetNumber.ToString(),
                FFLNumber = vendorImportModel.FFLNumber.ToString(),
            };
        }
    }
}
