using System;
using System.Collections;
using System.Collections.Generic;

namespace Axis.Shared.Interfaces
{
    /// <summary>
    /// Writes a list of records to a new Excel workbook, one row a record and one column a visible
    /// property, and opens it.
    /// </summary>
    public interface IExcelExporter
    {
        /// <summary>
        /// The record type is taken from the first record, or from the list's element type.
        /// </summary>
        bool ExportToWorkbook(IEnumerable records);

        bool ExportToWorkbook(IEnumerable records, Type recordType);

        bool ExportToWorkbook<TType>(IEnumerable<TType> records) where TType : class;
    }
}
