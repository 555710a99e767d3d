// Stand-in for Telerik UI for WPF's grid columns (the library is not served here): the column, the
// bound and data columns, column groups, the column collection found by unique name, the column
// length, and the column group and sort descriptors. Only the members the code and XAML use.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// A grid column.
    /// </summary>
    public class GridViewColumn : FrameworkContentElement
    {
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(object), typeof(GridViewColumn), new PropertyMetadata(null));

        public static readonly DependencyProperty IsVisibleProperty =
            DependencyProperty.Register("IsVisible", typeof(bool), typeof(GridViewColumn), new PropertyMetadata(true));

        private ColumnFilterDescriptor _columnFilterDescriptor;

        public GridViewColumn()
        {
            // A sum or average added without a source field totals the member the column shows.
            AggregateFunctions.CollectionChanged += (sender, e) =>
            {
                if (e.NewItems == null) return;
                foreach (var function in e.NewItems.OfType<EnumerableSelectorAggregateFunction>())
                {
                    if (string.IsNullOrEmpty(function.SourceField))
                    {
                        function.SourceField = (this as GridViewBoundColumnBase)?.DataMemberBinding?.Path?.Path;
                    }
                }
            };
        }

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public bool IsVisible
        {
            get { return (bool)GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }

        /// <summary>The name the column is found by in the grid's Columns.</summary>
        public string UniqueName { get; set; }

        public TextAlignment TextAlignment { get; set; } = TextAlignment.Left;

        public bool IsReadOnly { get; set; }

        public bool IsFilterable { get; set; } = true;

        public DataTemplate ToolTipTemplate { get; set; }

        /// <summary>The Name of the GridViewColumnGroup the column sits under.</summary>
        public string ColumnGroupName { get; set; }

        public GridViewLength Width { get; set; } = GridViewLength.Auto;

        /// <summary>The member the column sorts by, when not the one it shows.</summary>
        public string SortMemberPath { get; set; }

        public object Footer { get; set; }

        /// <summary>The totals shown in the column footer.</summary>
        public AggregateFunctionCollection AggregateFunctions { get; } = new AggregateFunctionCollection();

        /// <summary>The column's filter: a list of allowed values and up to two conditions.</summary>
        public IColumnFilterDescriptor ColumnFilterDescriptor
        {
            get { return _columnFilterDescriptor ?? (_columnFilterDescriptor = new ColumnFilterDescriptor(this)); }
        }

        /// <summary>The property of the row type that the column shows; set by the grid.</summary>
        internal ItemPropertyInfo ItemPropertyInfo { get; set; }
    }

    /// <summary>A column bound to a member of the row.</summary>
    public class GridViewBoundColumnBase : GridViewColumn
    {
        private Type _dataType;

        public Binding DataMemberBinding { get; set; }

        /// <summary>The type of the bound member.</summary>
        public Type DataType
        {
            get { return _dataType ?? ItemPropertyInfo?.PropertyType; }
            set { _dataType = value; }
        }
    }

    /// <summary>A bound column showing text.</summary>
    public class GridViewDataColumn : GridViewBoundColumnBase
    {
        /// <summary>A composite format for the cell text, such as "{0:C}".</summary>
        public string DataFormatString { get; set; }
    }

    /// <summary>A header spanning the columns that name it.</summary>
    public class GridViewColumnGroup
    {
        public string Name { get; set; }

        public object Header { get; set; }
    }

    /// <summary>
    /// A grid's columns; the string indexer finds a column by UniqueName, or gives null.
    /// </summary>
    public class GridViewColumnCollection : ObservableCollection<GridViewColumn>
    {
        public GridViewColumn this[string uniqueName]
        {
            get { return this.FirstOrDefault(column => column.UniqueName == uniqueName); }
        }
    }

    public enum GridViewLengthUnitType
    {
        Auto,
        Pixel,
        Star
    }

    /// <summary>
    /// A column width: Auto, a number of pixels, or a share of the free space ("*", "2*").
    /// </summary>
    [TypeConverter(typeof(GridViewLengthConverter))]
    public struct GridViewLength
    {
        public GridViewLength(double value, GridViewLengthUnitType unitType)
        {
            Value = value;
            UnitType = unitType;
        }

        public static GridViewLength Auto
        {
            get { return new GridViewLength(1, GridViewLengthUnitType.Auto); }
        }

        public double Value { get; }

        public GridViewLengthUnitType UnitType { get; }

        public static implicit operator GridViewLength(double pixels)
        {
            return new GridViewLength(pixels, GridViewLengthUnitType.Pixel);
        }

        public override string ToString()
        {
            switch (UnitType)
            {
                case GridViewLengthUnitType.Auto:
                    return "Auto";
                case GridViewLengthUnitType.Star:
                    return Value == 1 ? "*" : Value.ToString(CultureInfo.InvariantCulture) + "*";
                default:
                    return Value.ToString(CultureInfo.InvariantCulture);
            }
        }

        internal static GridViewLength Parse(string text)
        {
            text = (text ?? string.Empty).Trim();
            if (string.Equals(text, "Auto", StringComparison.OrdinalIgnoreCase)) return Auto;
            if (text.EndsWith("*", StringComparison.Ordinal))
            {
                var share = text.Length == 1 ? 1 : double.Parse(text.Substring(0, text.Length - 1), CultureInfo.InvariantCulture);
                return new GridViewLength(share, GridViewLengthUnitType.Star);
            }

            return double.Parse(text, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Reads and writes GridViewLength as text, for XAML and saved layouts.</summary>
    public class GridViewLengthConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || sourceType == typeof(double) || sourceType == typeof(int) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string) return GridViewLength.Parse((string)value);
            if (value is double) return (GridViewLength)(double)value;
            if (value is int) return (GridViewLength)(int)value;
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is GridViewLength) return value.ToString();
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>Groups the grid by a column.</summary>
    public class ColumnGroupDescriptor : GroupDescriptorBase
    {
        public GridViewColumn Column { get; set; }
    }

    /// <summary>Sorts the grid by a column.</summary>
    public class ColumnSortDescriptor : DescriptorBase, ISortDescriptor
    {
        private ListSortDirection _sortDirection;

        public GridViewColumn Column { get; set; }

        public ListSortDirection SortDirection
        {
            get { return _sortDirection; }
            set { _sortDirection = value; OnPropertyChanged("SortDirection"); }
        }
    }

    /// <summary>A child table shown under each row.</summary>
    public class GridViewTableDefinition
    {
        public TableRelation Relation { get; set; }
    }
}
