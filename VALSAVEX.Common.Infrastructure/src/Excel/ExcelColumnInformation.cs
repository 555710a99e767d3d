/*
 * How ExcelExporter writes one property of the records: its header (the Display name, else the
 * property name), its place (the Display order, and for stacked headers the ColumnGeneration row
 * and column), whether it shows at all (Display's AutoGenerateField) and how a value is written
 * (the DisplayFormat format string, dates as short dates, anything else as its text).
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using AxisCommonModel.Attributes;

namespace VALSAVEX.Common.Infrastructure.Excel
{
    public class ExcelColumnInformation
    {
        private readonly string _dataFormatString;

        public ExcelColumnInformation(PropertyInfo propertyInfo)
        {
            PropertyInfo = propertyInfo;
            ColumnType = Nullable.GetUnderlyingType(propertyInfo.PropertyType) ?? propertyInfo.PropertyType;

            var display = propertyInfo.GetCustomAttribute<DisplayAttribute>();
            HeaderText = display?.GetName() ?? propertyInfo.Name;
            Order = display?.GetOrder() ?? int.MaxValue;
            IsVisible = display?.GetAutoGenerateField() ?? true;

            _dataFormatString = propertyInfo.GetCustomAttribute<DisplayFormatAttribute>()?.DataFormatString;

            // Row and Column may each be unset; reading an unset one throws.
            var columnGeneration = propertyInfo.GetCustomAttribute<ColumnGenerationAttribute>();
            if (columnGeneration != null && columnGeneration.IsColumnRowSet)
            {
                try { Column = columnGeneration.Column; } catch (InvalidOperationException) { }
                try { Row = columnGeneration.Row; } catch (InvalidOperationException) { Row = 0; }
            }
        }

        public PropertyInfo PropertyInfo { get; }
        public Type ColumnType { get; }
        public string HeaderText { get; }
        public int Order { get; }
        public bool IsVisible { get; }

        /// <summary>
        /// The header row of a stacked column; null when the column is not stacked.
        /// </summary>
        public int? Row { get; }

        /// <summary>
        /// The worksheet column of a stacked column; null when the column is not stacked.
        /// </summary>
        public int? Column { get; }

        public string GetFormattedValue(object value)
        {
            if (!string.IsNullOrWhiteSpace(_dataFormatString))
            {
                return string.Format(_dataFormatString, value);
            }

            return value is DateTime ? ((DateTime)value).ToShortDateString() : value.ToString();
        }
    }
}
