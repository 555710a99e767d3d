/*
 * Wraps a ClosedXML workbook, loaded from a path, a stream or a caller-supplied XLWorkbook, and
 * edits it using 1-based worksheet, row and column numbers. Each public edit follows the same
 * steps: fetch the sheet through GetWorksheet, change a range, then call AutoSaveIfSet. The two
 * readonly flags set in a constructor decide whether each edit is written at once and whether
 * Dispose writes before releasing the workbook. Data-type requests go through translateDataType to
 * ClosedXML's cell value kinds. Currency is the exception: it is sent to SetColumnFormatting as a
 * number format instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using ClosedXML.Excel;
using Axis.Shared.Interfaces;
using Axis.Shared.Interfaces.Enums;

namespace Axis.Shared.Common.Helpers
{
	/// <summary>
	/// The instance owns Workbook and disposes it in Dispose(true), even a workbook the caller
	/// passed in.
	/// </summary>
	public class ExcelHelper : IExcelHelper, IDisposable
	{
		#region Constants

		/// <summary>
		/// Default for every optional worksheetIndex parameter, because ClosedXML numbers worksheet
		/// positions from 1.
		/// </summary>
		public const int FirstWorksheetIndex = 1;
		/// <summary>
		/// Excel number format: a literal dollar sign, then the value with thousands grouping and
		/// two decimals, so 1234.5 displays as $1,234.50. Only the Currency branches of
		/// SetColumnDataType apply it.
		/// </summary>
		public const string CurrencyFormat = @"""$""#,##0.00";

		#endregion

		#region Interface API Implementation
		/// <summary>
		/// Assigned only in the constructors. Every other member reads it, so it must be non-null
		/// once construction succeeds.
		/// </summary>
		public XLWorkbook Workbook { get; private set; }

		/// <summary>
		/// Instantiate a new instance of the ExcelHelper class, which leverages the 
		/// ClosedXML library for Excel manipulation. Required parameter is the full path to 
		/// the excel file.  Optionally there are autosave and save at instance disposal options.
		/// </summary>
		/// <param name="excelFilePath">The full path to the Excel file.</param>
		/// <param name="autoSave">True if the changes to the Excel file should be automatically saved</param>
		/// <param name="saveBeforeDispose">True if the changes to the Excel file should be automatically 
		/// saved upon graceful disposal of the object</param>
		public ExcelHelper(string excelFilePath, bool autoSave, bool saveBeforeDispose)
		{
			// Checking first means a missing path fails with FileNotFoundException, whose FileName
			// is the given path, before any workbook is created.
			if (!File.Exists(excelFilePath))
			{
				throw new FileNotFoundException("Could not locate excel file", excelFilePath);
			}

			this._autoSave = autoSave;
			this._saveAtEnd = saveBeforeDispose;

			// Event tracking is turned off when the workbook is opened, here and in the stream
			// constructor.
			this.Workbook = new XLWorkbook(excelFilePath, XLEventTracking.Disabled);
		}

		public ExcelHelper(Stream fileStream, bool autoSave, bool saveBeforeDispose)
		{
			this._autoSave = autoSave;
			this._saveAtEnd = saveBeforeDispose;

			// Only a MemoryStream gets the package step; any other stream type goes straight to
			// XLWorkbook.
			var mstream = fileStream as MemoryStream;
			if (mstream != null)
			{
				// The package is opened over the same stream that XLWorkbook reads next, so
				// Process runs on it before the workbook is loaded.
				var package = Package.Open(fileStream, FileMode.OpenOrCreate);
				var preprocessor = new PreOpenXmlProcessor();
				preprocessor.Process(package);
			} 
			this.Workbook = new XLWorkbook(fileStream, XLEventTracking.Disabled);
		}

		/// <summary>
		/// Takes object, and the "as" cast turns both null and a non-XLWorkbook argument into the
		/// ArgumentException below.
		/// </summary>
		public ExcelHelper(object excelWorkbook, bool autoSave, bool saveBeforeDispose)
		{
			this.Workbook = excelWorkbook as XLWorkbook;
			if (this.Workbook == null)
			{
				throw new ArgumentException("The excelWorkbook argument must be an instance of XLWorkbook");
			}
			// The flags are stored only after the type check passes. This workbook belongs to the
			// caller but is still disposed by Dispose.
			this._autoSave = autoSave;
			this._saveAtEnd = saveBeforeDispose;
		}

		/// <summary>
		/// Programatically set the print orientation (page mode) to either horizontal or landscape
		/// </summary>
		/// <param name="orientation">An enum to defining either PageOrientation.Horizonal or PageOrientation.Landscape</param>
		/// <param name="worksheetIndex">An index (starting at 1) which will determine which workseheet to examine</param>
		public void SetPageOrientation(PageOrientation orientation, int worksheetIndex = FirstWorksheetIndex)
		{
			// Every value other than Horizontal falls through to Landscape in
			// translateOrientation.
			var translatedOrientation = translateOrientation(orientation);

			// The change is held in Workbook; AutoSaveIfSet writes it.
			var worksheet = GetWorksheet(worksheetIndex);
			{
				worksheet.PageSetup.PageOrientation = translatedOrientation;
			}

			//write changes to file
			AutoSaveIfSet();
		}
			   		 	 
		/// <summary>
		/// Removes empty rows from the top of the given Excel worksheet
		/// </summary>
		/// <param name="worksheetIndex">An index (starting at 1) which will determine which workseheet to examine</param>
		public void TrimRows(int worksheetIndex = FirstWorksheetIndex)
		{
			var worksheet = GetWorksheet(worksheetIndex);
			{
				// FirstRow is row 1. FirstRowUsed is the first row holding content. For example,
				// content starting at row 4 gives the range Rows(1, 3).
				var firstRow = worksheet.FirstRow();
				// On a sheet with no used cells FirstRowUsed yields null, and the RowNumber call
				// below then throws.
				var firstRowUsed = worksheet.FirstRowUsed();

				//delete any rows prior to first used row
				foreach (var row in worksheet.Rows(firstRow.RowNumber(), firstRowUsed.RowNumber() - 1))
				{
					// Deleting a row shifts the rows below it up by one.
					row.Delete();
				}
			}

			//write changes to file
			AutoSaveIfSet();
		}

		/// <summary>
		/// Deletes empty columns starting from the last column in the worksheet.  
		/// This method will not delete columns in the middle of a column range.
		/// </summary>
		/// <param name="worksheetIndex">An index (starting at 1) which will determine which workseheet to examine</param>
		public void DeleteEmptyColumns(int worksheetIndex = FirstWorksheetIndex)
		{
			var worksheet = GetWorksheet(worksheetIndex);
			{
				// The scan runs from the last used column back to column 1. It deletes every empty
				// column in that span, gaps between filled columns included.
				var firstCol = worksheet.FirstColumn();
				var lastCol = worksheet.LastColumnUsed();

				var colsEnumerator = worksheet.Columns(firstCol.ColumnNumber(), lastCol.ColumnNumber());

				//delete any empty columns starting with last column
				for (int i = lastCol.ColumnNumber(); i >= firstCol.ColumnNumber(); i--)
				{
					// Column(i) is looked up twice, once for the test and once for the delete, and
					// both refer to the same position.
					if (worksheet.Column(i).IsEmpty())
						worksheet.Column(i).Delete();
				}
			}

			//write changes to file
			AutoSaveIfSet();
		}

		/// <summary>
		/// Updates the value of the cell at the specified row and column.  This method supports 
		/// non-formula values, and may be extended in the future to support formulation.
		/// </summary>
		/// <param name="column">The 1-based integer index for the column to modify</param>
		/// <param name="row">The 1-based integer index for the row to modify</param>
		/// <param name="newValue">The new value to set the cell to</param>
		/// <param name="worksheetIndex">An index (starting at 1) which will determine which worksheet to examine</param>
		public void UpdateCell(int column, int row, string newValue, int worksheetIndex = FirstWorksheetIndex)
		{
			var worksheet = GetWorksheet(worksheetIndex);
			{
				// The parameter order is column, row, but ClosedXML's Cell takes row first, so the
				// arguments are swapped here.
				worksheet.Cell(row, column).Value = newValue;
			}

			//write changes to file
			AutoSaveIfSet();
		}

		/// <summary>
		/// Updates the value of the cell at the specified row and column.  This method supports 
		/// non-formula values, and may be extended in the future to support formulation.
		/// </summary>
		/// <param name="column">The string index for the Excel column to modify (ex "A", "B", etc.)</param>
		/// <param name="row">The 1-based integer index for the row to modify</param>
		/// <param name="newValue">The new value to set the cell to</param>
		/// <param name="worksheetIndex">An index (starting at 1) which will determine which worksheet to examine</param>
		public void UpdateCell(string column, int row, string newValue, int worksheetIndex = FirstWorksheetIndex)
		{
			var worksheet = GetWorksheet(worksheetIndex);
			{
				// The column is given as letters, for example "B", and is paired with a 1-based
				// row number.
				worksheet.Cell(row, column).Value = newValue;
			}
			//write changes to file
			AutoSaveIfSet();
		}

		/// <summary>
		/// Ferforms Excel's column autosetting operation (adjusting the width to accomodate sizing) with the 
		/// given column
		/// </summary>
		/// <param name="worksheetIndex">An index (starting at 1) which will determine which workseheet to examine</param>
		public void AutosizeColumns(int worksheetIndex = FirstWorksheetIndex)
		{
			var worksheet = GetWorksheet(worksheetIndex);
			{
				// Covers columns 1 through the last used column. On an empty sheet LastColumnUsed
				// yields null, so this line throws.
				var colsEnumerator = worksheet.Columns(1, worksheet.LastColumnUsed().ColumnNumber());
				foreach (var column in colsEnumerator)
				{
					// Columns with no used cell are skipped, since LastCellUsed returns null for
					// them.
					if (column.LastCellUsed() != null)
					{
						var lastRow = column.LastCellUsed().Address.RowNumber;
						// The width is fitted to rows 1 through the column's last used cell, so
						// longer values above that row count too.
						column.AdjustToContents(1, lastRow);
					}
				}
			}

			//write changes to file
			AutoSaveIfSet();
		}

		/// <summary>
		/// Change the data type of the given column to the specified enum value.  If the original datatype was
		/// Number, this method is usually preceded by calls to ReplaceCharacterInColumn and/or ConvertToDecimal 
		/// </summary>
		/// In the current implementation, the values of the column will themselves be changed 
		/// to conform to the new type if feasible (ex "7" will remain 7 when set to Text, but 
		/// "Foo" will become 0 when set to Number).  Use caution when applying this method, 
		/// whether the save argument is specified or not.
		/// <param name="newDataType">The new data type to apply to the column</param>
		/// <param name="column">A 1-based index of the save the discussion above about ref argument</param>
		public void SetColumnDataType(ExcelDataType newDataType, int column, int worksheetIndex = FirstWorksheetIndex)
		{
			var colObj = GetColumn(column, worksheetIndex);

			// Currency must be diverted before translateDataType, which throws
			// NotSupportedException for it; here it becomes a NumberFormat on the column instead.
			if (newDataType == ExcelDataType.Currency)
			{
				//this is a special case, because there really are not currency cells.  There is formatting that we can set, but 
				//we must do it at the lower level
				SetColumnFormatting(colObj, CurrencyFormat, ExcelDataType.Currency);
				// SetColumnFormatting already calls AutoSaveIfSet, so with autosave on, this saves
				// a second time. The return skips the final save below.
				AutoSaveIfSet();
				return;
			}
			else
			{
				// Setting DataType on the column applies the translated kind to its cells. For
				// example, Number becomes XLDataType.Number.
				colObj.DataType = translateDataType(newDataType);
			}
			

			//write changes to file
			AutoSaveIfSet();
		}

		/// <summary>
		/// Change the data type of the given column to the specified enum value.  If the original datatype was
		/// Number, this method is usually preceded by calls to ReplaceCharacterInColumn and/or ConvertToDecimal 
		/// </summary>
		/// In the current implementation, the values of the column will themselves be changed 
		/// to conform to the new type if feasible (ex "7" will remain 7 when set to Text, but 
		/// "Foo" will become 0 when set to Number).  Use caution when applying this method, 
		/// whether the save argument is specified or not.
		/// <param name="newDataType">The new data type to apply to the column</param>
		/// <param name="column">A string index of the column to alter, i.e. "A", "B"</param>
		public void SetColumnDataType(ExcelDataType newDataType, string column, int worksheetIndex = FirstWorksheetIndex)
		{
			// Same as the integer overload, but the column is found by its letter name.
			var colObj = GetColumn(column, worksheetIndex);

			if (newDataType == ExcelDataType.Currency)
			{
				//this is a special case, because there really are not currency cells.  There is formatting that we can set, but 
				//we must do it at the lower level
				SetColumnFormatting(colObj, CurrencyFormat, ExcelDataType.Currency);
				// Returns without its own AutoSaveIfSet; the only save on this path is the one
				// inside SetColumnFormatting.
				return;
			}
			else
			{
				colObj.DataType = translateDataType(newDataType);
			}

			//write changes to file
			AutoSaveIfSet();
		}

		/// <summary>
		/// Change the data type of the given column to the specified enum value.  If the original datatype was
		/// Number, this method is usually preceded by calls to ReplaceCharacterInColumn and/or ConvertToDecimal 
		/// </summary>
		/// In the current implementation, the values of the column will themselves be changed 
		/// to conform to the new type if feasible (ex "7" will remain 7 when set to Text, but 
		/// "Foo" will become 0 when set to Number).  Use caution when applying this method, 
		/// whether the save argument is specified or not.
		/// <param name="newDataType">The new data type to apply to the column</param>
		/// <param name="column">A 1-based index of the save the discussion above about ref argument</param>
		/// <param name="worksheetIndex">An index (starting at 1) which will determine which workseheet to examine</param>
		/// <param name="noSave">By default AutoSave is set to be true.  This parameter takes precedence
		/// over the internal _autoSave member variable.
		/// </param>
		public void SetColumnDataType(ExcelDataType newDataType, int column, bool noSave, int worksheetIndex = FirstWorksheetIndex)
		{
			//set new value(s)
			var col = GetColumn(column, worksheetIndex);
			// This overload never calls AutoSaveIfSet, so the change stays in memory until Save,
			// SaveAs or a later autosaving edit. Passing Currency here reaches translateDataType
			// and throws NotSupportedException.
			col.DataType = translateDataType(newDataType);
		}

		/// <summary>
		/// Specify custom formatting for the given column 
		/// NOTE: Currently, this method only supports formatting of Excel columns of type Currency, Date or DateTime.
		/// </summary>
		/// <param name="column">The Excel Column object to set</param>
		/// <param name="formatString">The formatting string to use to format the column.  If the column is of type Currency, 
		/// the format string is expected to be of a single quote symbol followed by the number of dollar signs in the monetary values.
		/// For more documantion on ClosedXML formatting strings, see <see cref="http://closedxml.codeplex.com/wikipage?title=Basic%20Formatting"/></param>
		/// <param name="dataType">ExcelDataType enum specifying the type of the column to be formatted.</param>
		private void SetColumnFormatting(IXLColumn column, string formatString, ExcelDataType dataType)
		{
			// Date and DateTime set a date format; Number and Currency set a number format.
			// Boolean and Text throw NotSupportedException, and any other value throws
			// ArgumentOutOfRangeException. The only callers pass Currency with CurrencyFormat.
			switch (dataType)
			{
				case ExcelDataType.Date:
				case ExcelDataType.DateTime:
					column.Style.DateFormat.Format = formatString;
					break;
				case ExcelDataType.Number:
				case ExcelDataType.Currency:
					column.Style.NumberFormat.Format = formatString;
					break;
				case ExcelDataType.Boolean:
				case ExcelDataType.Text:
					throw new NotSupportedException("Column formatting is not supported for the specified datatype");
				default:
					throw new ArgumentOutOfRangeException("dataType");
			}
			// Saves inside the helper, so callers that also call AutoSaveIfSet save twice when
			// autosave is on.
			AutoSaveIfSet();
		}


		public void SetColumnWidth(string columnName, double width, int worksheetIndex = FirstWorksheetIndex)
		{
			var worksheet = GetWorksheet(worksheetIndex);
			{
				// The column is found by letter name; the width is applied through setColumnWidth.
				var col = worksheet.Column(columnName);
				setColumnWidth(col, width);
			}

			AutoSaveIfSet();
		}

		public void SetColumnWidth(int columnIndex, double width, int worksheetIndex = FirstWorksheetIndex)
		{
			var worksheet = GetWorksheet(worksheetIndex);
			{
				// Same as the name overload but with a 1-based column number.
				var col = worksheet.Column(columnIndex);
				setColumnWidth(col, width);
			}

			AutoSaveIfSet();
		}

		/// <summary>
		/// Inserts a new reference row above the already existing first row in the Excel document.
		/// </summary>
		/// <param name="rowData">The new data to insert.  The values will be inserted starting at 
		/// column A, each subsequent value inserted into the next column to the right.</param>
		/// <param name="worksheetIndex">An index (starting at 1) which will determine which workseheet to examine</param>
		public void InsertReferenceRow(ICollection<string> rowData, int worksheetIndex = FirstWorksheetIndex)
		{
			var worksheet = GetWorksheet(worksheetIndex);
			{
				// Inserting above row 1 pushes every existing row down by one, so the old row 1
				// becomes row 2 and the new blank row takes row 1.
				worksheet.Row(1).InsertRowsAbove(1);
				// Value i goes into column i + 1: three values fill A1, B1 and C1. An empty
				// collection leaves only the blank row. A null collection throws here, after the
				// row has already been inserted.
				for (int i = 0; i < rowData.Count; i++)
				{
					// ElementAt follows the collection's enumeration order. For a collection
					// without an indexer it enumerates from the start on each call.
					worksheet.Row(1).Cell(i + 1).Value = rowData.ElementAt(i);
				}
			}

			AutoSaveIfSet();
		}

		/// <summary>
		/// Enables or disables word wrapping on the given column 
		/// </summary>
		/// <param name="columnIndex">The 1-based number of the column to alter.</param>
		/// <param name="wordWrapState">True to turn word wrap on, false to disable it</param>
		/// <param name="worksheetIndex">An index (starting at 1) which will determine which workseheet to examine</param>
		public void SetWordWrap_Column(int columnIndex, bool wordWrapState, int worksheetIndex = FirstWorksheetIndex)
		{
			var worksheet = GetWorksheet(worksheetIndex);
			{
				var col = worksheet.Column(columnIndex);
				// setWordWrap accepts IXLRangeBase, so the column, name and row overloads all
				// share it.
				setWordWrap(col, wordWrapState);
			}

			AutoSaveIfSet();
		}

		public void SetWordWrap_Column(string columnName, bool wordWrapState, int worksheetIndex = FirstWorksheetIndex)
		{
			var worksheet = GetWorksheet(worksheetIndex);
			{
				var col = worksheet.Column(columnName);
				// Same as the numeric overload but addressed by column letter.
				setWordWrap(col, wordWrapState);
			}

			AutoSaveIfSet();
		}

		/// <summary>
		/// Enables or disables word wrapping on the given row 
		/// </summary>
		/// <param name="rowIndex">The 1-based number of the row to alter.</param>
		/// <param name="wordWrapState">True to turn word wrap on, false to disable it</param>
		/// <param name="worksheetIndex">An index (starting at 1) which will determine which workseheet to examine</param>
		public void SetWordWrap_Row(int rowIndex, bool wordWrapState, int worksheetIndex = FirstWorksheetIndex)
		{
			var worksheet = GetWorksheet(worksheetIndex);
			{
				var row = worksheet.Row(rowIndex);
				// Wrap is set on the whole row's style, so it applies to every cell in the row.
				setWordWrap(row, wordWrapState);
			}

			AutoSaveIfSet();
		}

		/// <summary>
		/// Release references to the opened workbook object
		/// </summary>
		public void Dispose()
		{
			// If Save throws, Dispose(true) is never reached and the workbook stays undisposed.
			if (_saveAtEnd)
			{
				Save();
			}
			Dispose(true);
			// The finalizer has no work once Dispose(true) has run, so it is suppressed.
			GC.SuppressFinalize(this);
		}

		~ExcelHelper()
		{
			// Passes false, and Dispose(bool) then does nothing. Managed objects such as Workbook
			// are left alone on the finalizer thread.
			Dispose(false);
		}
		protected virtual void Dispose(bool disposing)
		{
			//just call dispose on this.Workbook since ClosedXML's dispose impl will take care of our sheets
			if (disposing)
			{
				// Disposing the workbook also releases its worksheets, so the handles from
				// GetWorksheet need no separate cleanup here.
				this.Workbook.Dispose();
			}
		}

		/// <summary>
		/// Save the current state of the workbook object to the initially opened file.
		/// </summary>
		public void Save()
		{
			// Delegates to ClosedXML's Save, which writes to the file or stream the workbook was
			// loaded from.
			this.Workbook.Save();
		}

		/// <summary>
		/// Save the current state of the working book object to the Excel file specified.  This
		/// operation will not overwrite the originally opened Excel file.
		/// </summary>
		/// <param name="newExcelPath">Full path to the new save file</param>
		public void SaveAs(string newExcelPath)
		{
			// Writes to the new path through ClosedXML's SaveAs.
			this.Workbook.SaveAs(newExcelPath);
		}

		/// <summary>
		/// Returns the worksheet object at the given 1-based index.
		/// </summary>
		/// <param name="index">A 1-based index of the worksheet in the Excel file to return.</param>
		/// <returns>An instance of IXLWorksheet which can be manipulated by the caller.</returns>
		public IXLWorksheet GetWorksheet(int index)
		{
			// Every edit reaches a sheet through this method or Workbook.Worksheet directly.
			// The sheet belongs to Workbook, which releases it on Dispose.
			return Workbook.Worksheet(index);
		}
		#endregion

		#region General Helpers

		/// <summary>
		/// Readonly and fixed at construction: one decides whether each edit saves, the other
		/// whether Dispose saves.
		/// </summary>
		private readonly bool _autoSave;
		private readonly bool _saveAtEnd;

		/// <summary>
		/// Helper method to guarantee AutoSave is done if AutoSave has been set
		/// </summary>
		private void AutoSaveIfSet()
		{
			// Every public edit ends here, except the noSave SetColumnDataType overload, so when
			// the flag is set each edit is persisted through Save.
			if (this._autoSave)
			{
				this.Save();
			}
		}


		ClosedXML.Excel.IXLColumn GetColumn(string columnName, int worksheetIndex)
		{
			// Calls Workbook.Worksheet directly, where the integer overload goes through
			// GetWorksheet; both select the same sheet.
			var worksheet = Workbook.Worksheet(worksheetIndex);
			{
				return worksheet.Column(columnName);
			}
		}

		ClosedXML.Excel.IXLColumn GetColumn(int columnIndex, int worksheetIndex)
		{
			var worksheet = GetWorksheet(worksheetIndex);
			{
				return worksheet.Column(columnIndex);
			}
		}

		#endregion

		#region Translation Helpers

		XLPageOrientation translateOrientation(PageOrientation orientation)
		{
			// Horizontal is the only value that gives Portrait; all others give Landscape.
			if (orientation == PageOrientation.Horizontal)
			{
				return XLPageOrientation.Portrait;
			}
			else
			{
				return XLPageOrientation.Landscape;
			}
		}

		XLDataType translateDataType(ExcelDataType dataType)
		{
			// Each supported enum value maps to one XLDataType kind. Currency throws
			// NotSupportedException because it must go through number formatting instead, and
			// unknown values throw ArgumentOutOfRangeException.
			switch (dataType)
			{
				case ExcelDataType.Boolean:
					return XLDataType.Boolean;
				case ExcelDataType.Date:
					return XLDataType.DateTime;
				case ExcelDataType.DateTime:
					return XLDataType.DateTime;
				case ExcelDataType.Number:
					return XLDataType.Number;
				case ExcelDataType.Text:
					return XLDataType.Text;
				case ExcelDataType.Currency:
					throw new NotSupportedException("'Currency' does not really exist in Excel -- currency fields are just Number fields with formatting.");
				default:
					throw new ArgumentOutOfRangeException("dataType");
			}
		}
		#endregion

		#region Column Private Members

		private void setColumnWidth(IXLColumn col, double width)
		{
			// Not range-checked; the width goes straight to ClosedXML's column Width.
			col.Width = width;
		}
		#endregion

		#region Range Private Members

		private void setWordWrap(IXLRangeBase range, bool wordWrapState)
		{
			// WrapText is set on the range's style, so it covers every cell of the row or column
			// passed in.
			range.Style.Alignment.WrapText = wordWrapState;
		}

		#endregion
	}
}
