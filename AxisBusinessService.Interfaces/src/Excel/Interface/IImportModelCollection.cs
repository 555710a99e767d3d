using System.Collections.Generic;

namespace AxisBusinessService.Excel.Interface
{
    /// <summary>
    /// A spreadsheet import, exported under the number of its import type: the reader fills its rows,
    /// then validates them.
    /// </summary>
    public interface IImportModelCollection
    {
        /// <summary>
        /// Checks every row; failing rows move to the exceptions with their messages.
        /// </summary>
        void Validate();

        bool IsValid(object model, out KeyValuePair<object, Dictionary<string, int>> exceptions);

        /// <summary>
        /// Creates an empty row of the import's type.
        /// </summary>
        object CreateNewContainingType();

        void ImplementValidators();

        bool ExportOnlyExceptions { get; }
    }
}
