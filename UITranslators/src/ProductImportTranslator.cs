/*
 * Converts product import rows in two one-way steps: from the UI model to the business model, then
 * from the business model to the Excel row model. Both steps return null for null input and
 * otherwise copy fields one by one, rounding money values to two decimal places. On the way to
 * Excel, cost, price, min, max and quantity values become strings, with an empty string for a
 * missing cost or quantity, and flags go through ToExcelBooleanValue. The auto-order value passes
 * through StringReplacers in both directions: ReplaceAutoOrderData on the way in and
 * ReplaceAutoOrderUI on the way out.
 */
using AxisBusinessService.Excel.Model;
using AxisBusinessService.Model.Product;
using AxisConstantLibrary;
using System;
using AxisBusinessService.Model;
using Axis.Shared.Common.Helpers;
using System.Linq;
using Axis.Shared.Common.Enums;
using UIModels;

namespace UITranslators
{
    public static class ProductImportTranslator
    {
        #region Integration

        public static ProductImportModel ToBusinessModel(this ProductImportUIModel productImportUIModel)
        {
            if (productImportUIModel == null)
            {
                return null;
            }

            // AverageCost and LastCost are checked for null before Convert.ToDecimal, so a blank
            // UI cost stays null instead of becoming 0. Math.Round on a decimal rounds a midpoint
            // to the even digit by default, so 2.345 becomes 2.34 and 2.355 becomes 2.36.
            var model = new ProductImportModel
            {
                Active = productImportUIModel.Active,
                IsAutoOrder = StringReplacers.ReplaceAutoOrderData(productImportUIModel.IsAutoOrder),
                IsFirearm = productImportUIModel.IsFirearm,
                IsStockItem = productImportUIModel.IsStockItem,
                IsSerializedNonFirearm = productImportUIModel.IsSerializedNonFirearm,
                ItemDescription = productImportUIModel.ItemDescription,
                ItemNumber = productImportUIModel.ItemNumber,
                AverageCost = productImportUIModel.AverageCost == null
                    ? (decimal?) null
                    : Math.Round(Convert.ToDecimal(productImportUIModel.AverageCost), 2),
                LastCost = productImportUIModel.LastCost == null
                    ? (decimal?) null
                    : Math.Round(Convert.ToDecimal(productImportUIModel.LastCost), 2),
                ManufacturerRefNumber = productImportUIModel.ManufacturerRefNumber,
                Max = productImportUIModel.Max,
                Min = productImportUIModel.Min,
                Price = Math.Round(productImportUIModel.Price, 2),
                QOH = productImportUIModel.QOH,
                ReceiptDescription = productImportUIModel.ReceiptDescription,
                RegisterLookUpDescription = productImportUIModel.RegisterLookUpDescription,
                UPC = productImportUIModel.UPC,
                DepartmentAttribute = productImportUIModel.DepartmentAttribute,
                ManufacturerAttribute = productImportUIModel.ManufacturerAttribute,
                ItemAttribute = productImportUIModel.ItemAttribute,
            };

            // Entries are added one by one to the AdditionalProperties collection the new model
            // holds, so that collection must already exist once the model is constructed. A null
            // AdditionalProperties on the UI model makes the foreach throw.
            foreach (var keyValuePair in productImportUIModel.AdditionalProperties)
            {
                model.AdditionalProperties.Add(keyValuePair.Key, keyValuePair.Value);
            }

            return model;
        }

        /// <summary>
        /// Values are rounded again here, so a business model built some other way still yields at
        /// most two decimals in the sheet.
        /// </summary>
        public static ProductImport ToExcelModel(this ProductImportModel productImportModel)
        {
            if (productImportModel == null)
            {
                return null;
            }

            // ToString uses the current thread culture, so the decimal separator in the cost and
            // price cells follows it; for example, 12.5 may be written as "12,5". Only
            // AverageCost, LastCost and QOH are null-checked, and they map to an empty string
            // instead of "0".
            return new ProductImport
            {
                Active = productImportModel.Active.ToExcelBooleanValue(),
                IsAutoOrder = StringReplacers.ReplaceAutoOrderUI(productImportModel.IsAutoOrder),
                IsFirearm = productImportModel.IsFirearm.ToExcelBooleanValue(),
                IsStockItem = productImportModel.IsStockItem.ToExcelBooleanValue(),
                IsSerializedNonFirearm = productImportModel.IsSerializedNonFirearm.ToExcelBooleanValue(),
                ItemDescription = productImportModel.ItemDescription,
                ItemNumber = productImportModel.ItemNumber,
                AverageCost = productImportModel.AverageCost == null
                    ? string.Empty
                    : Math.Round(productImportModel.AverageCost.Value, 2).ToString(),
                LastCost = productImportModel.LastCost == null
                    ? string.Empty
                    : Math.Round(productImportModel.LastCost.Value, 2).ToString(),
                ManufacturerRefNumber = productImportModel.ManufacturerRefNumber,
                Max = productImportModel.Max.ToString(),
                Min = productImportModel.Min.ToString(),
                Price = Math.Round(productImportModel.Price, 2).ToString(),
                QOH = productImportModel.QOH == null
                    ? string.Empty
                    : productImportModel.QOH.ToString(),
                ReceiptDescription = productImportModel.ReceiptDescription,
                RegisterLookUpDescription = productImportModel.RegisterLookUpDescription,
                UPC = productImportModel.UPC,
                DepartmentAttribute = productImportModel.DepartmentAttribute,
                ManufacturerAttribute = productImportModel.ManufacturerAttribute,
                ItemAttribute = productImportModel.ItemAttribute,
                AdditionalProperties = productImportModel.AdditionalProperties,
            };
        }
        #endregion
    }
}
