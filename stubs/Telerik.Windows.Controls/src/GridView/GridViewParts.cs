// Stand-in for Telerik UI for WPF's grid parts (Telerik.Windows.Controls.GridView; the library is
// not served here): the cell, the control-panel item placed above a grid, and a column's filter.
using System.Windows.Controls;
using Telerik.Windows.Data;

namespace Telerik.Windows.Controls.GridView
{
    /// <summary>A grid cell; Column is the column it belongs to.</summary>
    public class GridViewCell : ContentControl
    {
        public GridViewColumn Column { get; set; }
    }

    /// <summary>An item of a grid's control panel.</summary>
    public class ControlPanelItem : ContentControl
    {
    }

    /// <summary>The filter of one column.</summary>
    public interface IColumnFilterDescriptor
    {
        GridViewColumn Column { get; }

        IDistinctValuesFilterDescriptor DistinctFilter { get; }

        IFieldFilterDescriptor FieldFilter { get; }

        /// <summary>True when any value is picked or any condition is set.</summary>
        bool IsActive { get; }
    }

    internal class ColumnFilterDescriptor : IColumnFilterDescriptor
    {
        public ColumnFilterDescriptor(GridViewColumn column)
        {
            Column = column;
        }

        public GridViewColumn Column { get; }

        public IDistinctValuesFilterDescriptor DistinctFilter { get; } = new DistinctValuesFilterDescriptor();

        public IFieldFilterDescriptor FieldFilter { get; } = new FieldFilterDescriptor();

        public bool IsActive
        {
            get { return DistinctFilter.DistinctValues.Count > 0 || FieldFilter.Filter1.IsActive || FieldFilter.Filter2.IsActive; }
        }
    }
}
