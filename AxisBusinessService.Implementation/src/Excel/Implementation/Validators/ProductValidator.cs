/*
 * Validates one product import row: field lengths and Y/N flags, numeric parsing and sign checks,
 * required fields, whether the UPC already exists, and the length of extra ATTR- columns.
 * PerformItemValidation runs these in a fixed order and every failing check adds its own message,
 * so one bad cell can produce several errors. The existence check uses a map from each stored UPC
 * to its stock-item flag. The map is fetched from the product data service on first use and cached
 * for the instance. A match also sets Item.IsAlreadyInDB.
 */
using AxisBusinessService.Excel.Interface;
using AxisBusinessService.Excel.Model;
using AxisBusinessService.Model.Excel;
using Axis.WPF.Common.Helpers;
using AxisDataService.Interfaces.Product;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

namespace AxisBusinessService.Excel.Implementation.Validators
{
    /// <summary>
    /// Performs validation for ProductImport model.
    /// </summary>
    /// <seealso cref="AxisBusinessService.Excel.Implementation.Validators.BaseValidator{AxisBusinessService.Excel.Model.ProductImport}" />
    /// <seealso cref="AxisBusinessService.Excel.Interface.IExcelValidator{AxisBusinessService.Excel.Model.ProductImport}" />
    [Export(typeof(IExcelValidator<ProductImport>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductValidator : BaseValidator<ProductImport>
    {
        private IDictionary<string, bool> _exisitingUPCList;
        /// <summary>
        /// Fetched on first read and kept for this instance; IsProductInDatabaseAndStockItem reads
        /// each bool value as that product's stock-item flag.
        /// </summary>
        public IDictionary<string, bool> ExisitingUPCList
        {
            get
            {
                return _exisitingUPCList ?? (_exisitingUPCList = ResolveDataService<IProductDataService>().GetCurrentUPCList());
            }
        }

        public override void PerformItemValidation()
        {
            PerformDataValidation();
            PerformRequiredFieldValidation();
            PerformUPCValidation();
            PerformIsNonSerialzedFirearmValidation();
            ValidateAdditionalAttributes();
        }

        private void ValidateAdditionalAttributes()
        {
            // StartsWith is case-sensitive here, so a key beginning "attr-" is not checked.
            var attributesToValidate =
                Item.AdditionalProperties.Where(a => a.Key.StartsWith("ATTR-")).ToList();
            foreach (var attribute in attributesToValidate)
            {
                // The key itself serves as the column name in the message, and a null value
                // passes.
                ValidateFieldLength(attribute.Key, attribute.Value, 80);
            }
        }

        private void PerformIsNonSerialzedFirearmValidation()
        {
            // Both flags must be exactly "Y"; a blank or lower-case value does not trigger this
            // error.
            if (Item.IsSerializedNonFirearm == "Y" && Item.IsFirearm == "Y")
            {
                AddError("IS FIREARM and SERIALIZED NON-FIREARM are mutually exclusive.");
            }
        }

        private void PerformDataValidation()
        {
            ValidateFieldLength("UPC", Item.UPC, 18);
            ValidateFieldLength("ITEM NUMBER", Item.ItemNumber, 50);
            ValidateFieldLength("MANUFACTURER REF#", Item.ManufacturerRefNumber, 24);
            ValidateFieldLength("MIN", Item.Min, 10);
            ValidateFieldLength("MAX", Item.Max, 10);
            ValidateFieldLength("PRICE", Item.Price, 15);
            ValidateFieldLength("LAST COST", Item.LastCost, 11);
            ValidateFieldLength("ATTR-DEPARTMENT", Item.DepartmentAttribute, 80);
            ValidateFieldLength("ATTR-ITEM", Item.ItemAttribute, 80);
            ValidateFieldLength("ATTR-MANUFACTURER", Item.ManufacturerAttribute, 80);
            ValidateBooleanString("IS FIREARM", Item.IsFirearm);
            ValidateBooleanString("SERIALIZED NON-FIREARM", Item.IsSerializedNonFirearm);
            ValidateBooleanString("IS STOCK ITEM", Item.IsStockItem);
            // Unlike the flags above, AUTO ORDER is matched ignoring case and spaces and is stored
            // with display order 9; a null value fails.
            ValidateCollectionContains("AUTO ORDER", Item.IsAutoOrder, new List<string> { "Y", "N" },9);

            if (!string.IsNullOrWhiteSpace(Item.LastCost))
            {
                // LAST COST allows decimals, such as "3.75". The decimal sign check covers such
                // values, so a negative decimal cost is reported here.
                ValidateType<decimal?>(Item.LastCost, "LAST COST");
                ValidateDecimalIsNonNegative(Item.LastCost, "LAST COST");
            }

            // PRICE, MAX and MIN have no blank guard, unlike LAST COST and QOH, so blank cells
            // also go through the conversion and sign checks.
            ValidateType<decimal>(Item.Price, "PRICE");
            ValidateDecimalIsNonNegative(Item.Price, "PRICE");

            if (!string.IsNullOrWhiteSpace(Item.QOH))
            {
                ValidateType<int>(Item.QOH, "QOH");
                // Reports only when QOH parses as an int below zero, such as "-4"; non-numeric
                // text is reported by the type check above.
                ValidateIntegerIsNonNegative(Item.QOH, "QOH");
            }

            ValidateType<int>(Item.Max, "MAX");
            ValidateIntegerIsNonNegative(Item.Max, "MAX");

            ValidateType<int>(Item.Min, "MIN");
            ValidateIntegerIsNonNegative(Item.Min, "MIN");
        }

        private void PerformRequiredFieldValidation()
        {
            // IS FIREARM is also checked by ValidateBooleanString, so a missing value yields two
            // different messages.
            ValidateRequiredField(Item.IsFirearm, "IS FIREARM");
            ValidateRequiredField(Item.UPC, "UPC");
            ValidateRequiredField(Item.ReceiptDescription, "RECEIPT DESCRIPTION");
            ValidateRequiredField(Item.ItemDescription, "ITEM DESCRIPTION");
            ValidateRequiredField(Item.DepartmentAttribute, "ATTR-DEPARTMENT");
            ValidateRequiredField(Item.ItemAttribute, "ATTR-ITEM");
            ValidateRequiredField(Item.ManufacturerAttribute, "ATTR-MANUFACTURER");
        }

        private void PerformUPCValidation()
        {
            // The lookup runs twice, but the second call reads the cached map, so there is no
            // second fetch.
            if(IsProductInDatabaseAndStockItem().Item1)
            {
                // The row is marked as already present even when the non-stock error follows.
                Item.IsAlreadyInDB = true;
                // Example: UPC "0123" mapped to false gives (true, false), which adds the
                // non-stock error.
                if(!IsProductInDatabaseAndStockItem().Item2)
                {
                    AddError("UPC is an existing Non-Stock item, cannot import.");
                }
            }
            // A null UPC is skipped because the required-field check already reports it;
            // UPCHelper.IsValid decides whether the format is accepted.
            if(Item.UPC != null && !UPCHelper.IsValid(Item.UPC))
            {
                AddError("A UPC must contain only digits and letters.");
            }
        }

        /// <summary>
        /// Item1 tells whether the UPC is a key in the map; Item2 is the stored stock-item flag,
        /// false when the UPC is not found.
        /// </summary>
        private Tuple<bool, bool> IsProductInDatabaseAndStockItem()
        {
            bool isStockItem = false;
            // A null UPC is treated as not found, since a missing UPC is reported as a
            // required field.
            if (Item.UPC == null || ExisitingUPCList.TryGetValue(Item.UPC, out isStockItem) == false)
            {
                return new Tuple<bool, bool>(false, false);
            }
            return new Tuple<bool, bool>(true, isStockItem);
        }
    }
}
