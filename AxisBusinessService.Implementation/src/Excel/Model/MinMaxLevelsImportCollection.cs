/*
 * Validates min/max level rows: the UPC must not be blank or whitespace, and MinLevel must not
 * exceed MaxLevel. Each failure is added at its column's display order. Exported under MEF
 * contract "10", with a new instance per request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBusinessService.Excel.Interface;
using AxisCommonModel.InventoryManagement;

namespace AxisBusinessService.Excel.Model
{
    [Export("10", typeof(IImportModelCollection))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class MinMaxLevelsImportCollection : BaseModelCollection<MinMaxLevelsModel>
    {
        public override int StartAtRow => 2;

        public override bool IsValid(object model, out KeyValuePair<object, Dictionary<string, int>> exceptions)
        {
            var minMaxLevelsImport = model as MinMaxLevelsModel;
            if (minMaxLevelsImport == null)
            {
                throw new InvalidCastException(string.Format(InvalidCastExceptionMessage, "MinMaxLevelsImport"));
            }

            var ex = new Dictionary<string, int>();
            if (string.IsNullOrWhiteSpace(minMaxLevelsImport.UPC))
            {
                ex.Add("Cannot update product without a UPC", GetPropertyDisplayOrder("UPC"));
            }

            // Equal values pass; e.g. min 5 with max 5 is valid, while min 6 with max 5 adds the
            // message.
            if (minMaxLevelsImport.MinLevel > minMaxLevelsImport.MaxLevel)
            {
                ex.Add("Min Qty cannot be greater than Max Qty", GetPropertyDisplayOrder("MinLevel"));
            }

            // Here exceptions always carries the row and its dictionary, which is empty when the
            // row is valid. The result is true exactly when no message was added.
            exceptions = new KeyValuePair<object, Dictionary<string, int>>(minMaxLevelsImport, ex);
            return !ex.Any();
        }
    }
}
