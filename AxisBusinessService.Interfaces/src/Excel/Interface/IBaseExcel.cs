using System.Collections.Generic;
using Axis.Shared.Common.Helpers;

namespace AxisBusinessService.Excel.Interface
{
    /// <summary>
    /// The rows of a spreadsheet import, untyped, for the reader that fills them.
    /// </summary>
    public interface IBaseExcel
    {
        /// <summary>
        /// The row type's properties by column position.
        /// </summary>
        Dictionary<int, FastProperty> FastPropertyCollection { get; }

        void Add(object model);

        void Remove(object model);

        void RemoveAt(int index);

        void Clear();

        int Count();
    }
}
