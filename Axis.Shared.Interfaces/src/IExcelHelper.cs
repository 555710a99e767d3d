/*
 * Declares editing operations on an opened workbook. Each method except Save and SaveAs takes an
 * optional worksheet index that defaults to 1, the first sheet, and a column is given either as a
 * 1-based number or as a string.
 */
using System.Collections.Generic;
using Axis.Shared.Interfaces.Enums;

namespace Axis.Shared.Interfaces
{
    /// <summary>
    /// Edits an opened Excel workbook; worksheet, row and column numbers start at 1.
    /// </summary>
    public interface IExcelHelper
    {
        void SetPageOrientation(PageOrientation orientation, int worksheetIndex = 1);

        void TrimRows(int worksheetIndex = 1);

        void DeleteEmptyColumns(int worksheetIndex = 1);

        /// <summary>
        /// Both UpdateCell overloads take the column before the row, unlike the usual
        /// row-then-column order.
        /// </summary>
        void UpdateCell(int column, int row, string newValue, int worksheetIndex = 1);

        void UpdateCell(string column, int row, string newValue, int worksheetIndex = 1);

        void AutosizeColumns(int worksheetIndex = 1);

        /// <summary>
        /// The overloads differ in how the column is given, as a number or a string; the noSave
        /// overload also takes its flag before the optional sheet index.
        /// </summary>
        void SetColumnDataType(ExcelDataType newDataType, int column, int worksheetIndex = 1);

        void SetColumnDataType(ExcelDataType newDataType, string column, int worksheetIndex = 1);

        void SetColumnDataType(ExcelDataType newDataType, int column, bool noSave, int worksheetIndex = 1);

        void SetColumnWidth(string columnName, double width, int worksheetIndex = 1);

        void SetColumnWidth(int columnIndex, double width, int worksheetIndex = 1);

        void InsertReferenceRow(ICollection<string> rowData, int worksheetIndex = 1);

        void SetWordWrap_Column(int columnIndex, bool wordWrapState, int worksheetIndex = 1);

        void SetWordWrap_Column(string columnName, bool wordWrapState, int worksheetIndex = 1);

        void SetWordWrap_Row(int rowIndex, bool wordWrapState, int worksheetIndex = 1);

        void Save();

        void SaveAs(string newExcelPath);
    }
}
