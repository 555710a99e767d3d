/*
 * Validates one vendor catalog row and stores a display order number with each message. Weight,
 * cost, retail and sell pack are parsed only when not blank. Every text field is then
 * length-checked, and last the part number and sell pack are checked as required. Because blank
 * numeric cells skip parsing, an empty sell pack is reported only by the required check.
 */
using AxisBusinessService.Excel.Interface;
using AxisCommonModel;
using System.ComponentModel.Composition;

namespace AxisBusinessService.Excel.Implementation.Validators
{
    /// <summary>
    /// Performs validation for CatalogItem model.
    /// </summary>
    /// <seealso cref="AxisBusinessService.Excel.Implementation.Validators.BaseValidator{AxisCommonModel.CatalogItem}" />
    /// <seealso cref="AxisBusinessService.Excel.Interface.IExcelValidator{AxisCommonModel.CatalogItem}" />
    [Export(typeof(IExcelValidator<CatalogItem>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class VendorCatalogValidator : BaseValidator<CatalogItem>
    {
        public override void PerformItemValidation()
        {
            PerformDataValidation();
            PerformFieldLengthValidation();
            PerformRequiredFieldValidation();
        }

        private void PerformRequiredFieldValidation()
        {
            // Vendor Part # shares display order 0 with its length check; the messages differ, so
            // both can be stored for one row.
            ValidateRequiredField(Item.VendorPartNumber, "Vendor Part #", 0);
            ValidateRequiredField(Item.PackageQuantity, "Sell Pack", 14);
        }

        private void PerformFieldLengthValidation()
        {
            // Limits apply to the raw values, and null fields pass.
            ValidateFieldLength("Vendor Part #", Item.VendorPartNumber, 50, 0);
            ValidateFieldLength("Manufacturer Ref #", Item.ManufacturerPartNumber, 24, 1);
            ValidateFieldLength("Receipt Description", Item.ShortDescription, 32, 2);
            ValidateFieldLength("Item Description", Item.LongDescription, 80, 3);
            ValidateFieldLength("Size", Item.Size, 20, 4);
            ValidateFieldLength("Color", Item.Color, 20, 5);
            ValidateFieldLength("UoM", Item.UnitOfMeasure, 20, 6);
            ValidateFieldLength("Catalog Page", Item.CatalogPage, 10, 7);
            ValidateFieldLength("Class", Item.Item_class, 100, 8);
            ValidateFieldLength("Mfg", Item.ManufacturerName, 50, 9);
            ValidateFieldLength("UPC", Item.Upc, 18, 10);
        }

        private void PerformDataValidation()
        {
            if (!string.IsNullOrWhiteSpace(Item.Weight))
            {
                // Weight goes through the currency rules, so text such as "$2.50" or "1,200" is
                // accepted.
                ValidateCurrency(Item.Weight, "Weight", 13);
                // The sign check parses on its own with the current culture; a value such as
                // "-2.5" is reported as negative.
                ValidateDecimalIsNonNegative(Item.Weight, "Weight", 13);
            }

            if (!string.IsNullOrWhiteSpace(Item.Cost))
            {
                ValidateCurrency(Item.Cost, "Cost", 11);
                ValidateDecimalIsNonNegative(Item.Cost, "Cost", 11);
            }

            if (!string.IsNullOrWhiteSpace(Item.SuggestedRetailPrice))
            {
                ValidateCurrency(Item.SuggestedRetailPrice, "Retail", 12);
                ValidateDecimalIsNonNegative(Item.SuggestedRetailPrice, "Retail", 12);
            }

            if (!string.IsNullOrWhiteSpace(Item.PackageQuantity))
            {
                // Sell Pack uses ValidateType instead of the currency parse, and both its errors
                // carry display order 14.
                ValidateType<decimal>(Item.PackageQuantity, "Sell Pack", 14);
                ValidateDecimalIsNonNegative(Item.PackageQuantity, "Sell Pack", 14);
            }
        }
    }
}
