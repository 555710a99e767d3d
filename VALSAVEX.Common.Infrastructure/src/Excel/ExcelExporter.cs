/*
 * Exports a collection of records to an .xlsx workbook with Telerik's spreadsheet model, then
 * saves the file and opens it. Each ExportToWorkbook overload settles the record type (inferred,
 * given or generic) and builds one worksheet from that type's visible public properties, ordered
 * by ExcelColumnInformation.Order. CreateWorkbook must call InitializeColumnInformation before
 * WriteHeader and WriteRecord, since both read the shared _columnInformation field. WriteHeader
 * raises StackedColumnCounter, which WriteRecord then uses to size its borders. Columns with a
 * Column position are stacked: they sit at fixed grid cells, so one record can span several rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using Axis.Shared.Common.Helpers;
using Axis.Shared.Interfaces;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Win32;
using System.ComponentModel.Composition;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using Telerik.Windows.Documents.Spreadsheet.Model;
using System.IO;

namespace VALSAVEX.Common.Infrastructure.Excel
{
     [Export(typeof(IExcelExporter))]
     [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ExcelExporter : IExcelExporter
    {
        /// <summary>
        /// The query is lazy, so each foreach over it reflects over the properties again and builds
        /// new ExcelColumnInformation objects.
        /// </summary>
        private IEnumerable<ExcelColumnInformation> _columnInformation;

        /// <summary>
        /// Uses a 24-hour clock, so exports at 01:00 and 13:00 get different names; the
        /// timestamp only varies the default name.
        /// </summary>
        private string TempFileName => Path.GetTempPath() + "ExcelExportFile_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xlsx";

        /// <summary>
        /// An empty non-generic collection infers typeof(object), which has no public properties,
        /// so the sheet gets no columns.
        /// </summary>
        public bool ExportToWorkbook(IEnumerable records)
        {
            var recordType = TryGetRecordType(records);

            var workbook = CreateWorkbook(records, recordType);

            return SaveWorkbook(workbook);
        }

        public bool ExportToWorkbook(IEnumerable records, Type recordType)
        {
            var workbook = CreateWorkbook(records, recordType);

            return SaveWorkbook(workbook);
        }

        public bool ExportToWorkbook<TType>(IEnumerable<TType> records) where TType : class
        {
            var workbook = CreateWorkbook(records, typeof(TType));

            return SaveWorkbook(workbook);
        }

        /// <summary>
        /// The header ends at row 0, or at row 1 when stacked; each WriteRecord call returns its
        /// last row, which becomes the base row for the next record.
        /// </summary>
        private Workbook CreateWorkbook(IEnumerable records, Type recordType)
        {
            var workbook = new Workbook();
            var worksheet = workbook.Worksheets.Add();
            InitializeColumnInformation(recordType);
            var rowNumber = WriteHeader(worksheet);

            // OfType skips null elements, so they produce no rows.
            foreach (var record in records.OfType<object>())
            {
                rowNumber = WriteRecord(worksheet, record, rowNumber);
            }

            FormatWorkbook(workbook);

            return workbook;
        }

        /// <summary>
        /// With useDialog false, the default, the dialog is never shown and its preset FileName, a
        /// timestamped file in the temp folder, is the target; the method returns false only if a
        /// shown dialog is cancelled or the save fails.
        /// </summary>
        public bool SaveWorkbook(Workbook workbook, bool useDialog = false)
        {
            var dialog = new SaveFileDialog
            {
                FileName = TempFileName,
                DefaultExt = "*.xlsx",
                Filter = "Excel Workbook (*.xlsx)|*.xlsx"
            };

            if (useDialog && dialog.ShowDialog() != true)
                return false;

            return SaveWorkbook(workbook, dialog);
        }

        /// <summary>
        /// Any exception from writing or from opening the file becomes false; a file already
        /// written stays on disk even if opening it fails.
        /// </summary>
        private bool SaveWorkbook(Workbook workbook, SaveFileDialog dialog)
        {
            try
            {
                var formatProvider = new XlsxFormatProvider();
                using (var stream = dialog.OpenFile())
                {
                    formatProvider.Export(workbook, stream);
                }

                var processHelper = ServiceLocator.Current.GetInstance<ProcessHelper>();
                processHelper.OpenDocument(dialog.FileName, "open");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// OrderBy is stable, so columns with equal Order values keep their reflection order.
        /// </summary>
        private void InitializeColumnInformation(Type recordType)
        {
            _columnInformation = recordType.GetProperties()
                .Select(propertyInfo => new ExcelColumnInformation(propertyInfo))
                .Where(column => column.IsVisible)
                .OrderBy(column => column.Order);
        }

        /// <summary>
        /// Flat columns go across row 0 by sequence position, and stacked columns go to their own
        /// Row/Column cell. The method returns 1 if any column is stacked, otherwise 0.
        /// </summary>
        private int WriteHeader(Worksheet worksheet)
        {
            bool isStacked = false;
            int columnNumber = 0;
            int rowNumber = 0;
            foreach (var column in _columnInformation)
            {

                var headerText = column.HeaderText.Trim();
                if (column.Column != null)
                {
                    isStacked = true;
                    if (column.Column > StackedColumnCounter)
                    {
                        StackedColumnCounter = column.Column.Value;
                    }
                }
                // Example: a stacked column with Row 0, Column 2 and header "Name" writes "Name /"
                // at cell (0,2).
                if (column.Row == 0)
                {
                    if (column.Column != null)
                    {
                        headerText += " /";
                    }
                }
                
                // columnNumber also counts stacked columns, so a flat column listed after two
                // stacked ones lands in column 2.
                var cell = worksheet.Cells[column.Column != null ? column.Row.Value : rowNumber, column.Column != null ? column.Column.Value : columnNumber];

                cell.SetValue(headerText);
                cell.SetIsBold();
                columnNumber++;
            }

            // A stacked header is taken to end at row 1; a medium bottom border runs across
            // columns 0 through StackedColumnCounter.
            if (isStacked)
            {
                for (int i = 0; i <= StackedColumnCounter; i++)
                {
                    worksheet.Cells[1, i].SetBorders(MediumBottomBorder());
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// It is only ever raised, so it keeps the maximum over every header this instance has
        /// written.
        /// </summary>
        private int StackedColumnCounter { get; set; }

        /// <summary>
        /// The record starts one row below rowNumber. Example: with rowNumber 1, a flat column
        /// lands on row 2 and a stacked column with Row 1 on row 3, so lastRow becomes 3.
        /// </summary>
        private int WriteRecord(Worksheet worksheet, object record, int rowNumber)
        {
            var isStacked = false;
            int columnNumber = 0;
            var rowValue = rowNumber;
            var lastRow = rowNumber;
            foreach (var column in _columnInformation)
            {
                rowValue = column.Column != null ? (rowNumber + 1) + column.Row.Value : rowNumber + 1;
                lastRow = Math.Max(lastRow, rowValue);
                var cell = worksheet.Cells[rowValue, column.Column != null ? column.Column.Value : columnNumber];
                columnNumber++;
                var value = column.PropertyInfo.GetValue(record);

                // A null or blank value leaves the cell empty, but columnNumber has already
                // advanced, so later columns keep their positions.
                if (value != null && !string.IsNullOrWhiteSpace(value.ToString()))
                {
                    // This is true for string and for any base type of string, such as object; "@"
                    // is the text format, so a value like "007" is not read as a number.
                    if (column.ColumnType.IsAssignableFrom(typeof(string)))
                    {
                        cell.SetFormat(new CellValueFormat("@"));
                    }

                    var formattedValue = column.GetFormattedValue(value);
                    cell.SetValue(formattedValue);
                    if (column.Column != null)
                    {
                       
                        if (column.Column != null)
                        {
                            isStacked = true;
                        }

                    }

                }

            }

            // With a header ending at row 1 and stacked Rows 0 and 1, records span rows 2–3, 4–5
            // and so on, so each lastRow is odd and gets the dotted line. A record whose stacked
            // values are all blank leaves isStacked false and gets no line.
            if (isStacked && lastRow % 2 !=0)
            {
                for (int i = 0; i <= StackedColumnCounter; i++)
                {
                    worksheet.Cells[lastRow,i].SetBorders(DottedBottomBorder());
                }
            }
            // Returns the lowest row written by any column, so the next record does not
            // overlap.
            return lastRow;
        }

        private void FormatWorkbook(Workbook workbook)
        {
            foreach (var worksheet in workbook.Worksheets)
            {
                AutoSizeColumns(worksheet);
                FormatHeader(worksheet);
            }
        }

        private CellBorders DottedBottomBorder()
        {
            var borderStyle = CellBorderStyle.Dotted;
            var borderColor = ThemableColor.FromArgb(255,0,0,0);
            var border = new CellBorder(borderStyle, borderColor);
            return new CellBorders
            {
                Bottom = border
            };

        }
        private CellBorders MediumBottomBorder()
        {
            var borderStyle = CellBorderStyle.Medium;
            var borderColor = ThemableColor.FromArgb(255, 0, 0, 0);
            var border = new CellBorder(borderStyle, borderColor);
            return new CellBorders
            {
                Bottom = border
            };

        }
        private void AutoSizeColumns(Worksheet worksheet)
        {
            worksheet.Columns[worksheet.UsedCellRange].AutoFitWidth();
        }

        private void FormatHeader(Worksheet worksheet)
        {
            // Bolds row 0 across the used width; any stacked header cells in row 1 were already
            // bolded by WriteHeader.
            worksheet.Cells[0, 0, 0, worksheet.UsedCellRange.ColumnCount - 1].SetIsBold();
        }

        private Type TryGetRecordType(IEnumerable records)
        {
            // The most derived type shared by all elements wins, so a list of mixed subclasses
            // exports only the properties they have in common.
            var recordTypes = records.OfType<object>().Select(record => record.GetType()).Distinct().ToList();
            // Example: Dog and Cat objects that both derive from Animal yield Animal; two types
            // that share only an interface yield object, because only BaseType is walked.
            if (recordTypes.Count > 0)
            {
                var commonType = recordTypes[0];
                // At worst the loop stops at object, which is assignable from every type.
                while (!recordTypes.All(type => commonType.IsAssignableFrom(type)))
                    commonType = commonType.BaseType;
                return commonType;
            }

            // For an empty List<Order>, a generic interface supplies Order; an empty ArrayList has
            // none, so the result is object.
            var collectionType = records.GetType().GetInterfaces()
                .FirstOrDefault(type => type.IsGenericType);
            return collectionType != null
                       ? collectionType.GetGenericArguments()[0]
                       : typeof(object);
        }
    }
}
