/*
 * Turns model metadata into Telerik RadGridView column settings and readable grid descriptions.
 * Most lookups start from the column's ItemPropertyInfo, read by reflection, whose
 * PropertyDescriptor supplies the model type and its Display, DisplayFormat, ReadOnly and
 * ColumnGeneration attributes, while the DataMemberBinding path supplies the property name.
 * ApplyCustomAttributeProperties uses these to set alignment, tooltips, header groups, format,
 * width, sorting, grouping, converters, totals and read-only state on one column and its grid.
 * GetDisplayName feeds the sort, grouping and filter descriptions. CreateTemplate turns XAML text
 * into the tooltip and child-grid templates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using AxisCommonModel.Attributes;
using Axis.Shared.Common.Helpers;
using Axis.WPF.Common.Aggregates;
using Axis.WPF.Common.Controls.Grids;
using Axis.WPF.Common.Interfaces.Aggregates;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using GridViewColumn = Telerik.Windows.Controls.GridViewColumn;


namespace Axis.WPF.Common.Helpers
{
    /// <summary>
    // This class contains static helper extension methods for Telerik RadGrid.
    /// </summary>
    public static partial class TelerikGridExtensions
    {
        #region Column Properties

        /// <summary>
        /// Gets the item property information for a column.
        /// </summary>
        /// <param name="column">The column whose item property information should be returned.</param>
        /// <returns></returns>
        public static ItemPropertyInfo PropertyInfo(this GridViewColumn column)
        {
            // ItemPropertyInfo is found by reflection with both public and non-public instance
            // flags, so the lookup works whatever its accessibility on the concrete column type; a
            // column type without it yields null instead of throwing.
            PropertyInfo columnPropertyInfo = column.GetType().GetProperty("ItemPropertyInfo", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (columnPropertyInfo != null)
            {
                return columnPropertyInfo.GetValue(column, null) as ItemPropertyInfo;
            }

            return null;
        }

        /// <summary>
        /// Gets the binding for the specified grid view column.  If the column is not a 
        /// GridViewBoundColumnBase, then null will be returned.
        /// </summary>
        /// <param name="column">The column from which to fetch the binding from.</param>
        /// <returns></returns>
        public static Binding GetBinding(this GridViewColumn column)
        {
            // Only columns deriving from GridViewBoundColumnBase carry a DataMemberBinding; every
            // other column yields null, which GetPropertyName and GetProperty treat as having no
            // property.
            var boundColumn = column as GridViewBoundColumnBase;
            if (boundColumn != null)
            {
                return boundColumn.DataMemberBinding;
            }

            return null;
        }

        /// <summary>
        /// Gets the property descriptor.
        /// </summary>
        /// <param name="column">The column.</param>
        /// <returns></returns>
        public static PropertyDescriptor GetPropertyDescriptor(this GridViewColumn column)
        {
            // The descriptor comes from ItemPropertyInfo, not from the binding, so it is null when
            // the column has no item property; GetClassType, IsReadOnly and GetDisplayAttribute
            // check for that null.
            ItemPropertyInfo info = PropertyInfo(column);
            if (info != null)
            {
                return info.Descriptor as PropertyDescriptor;
            }

            return null;
        }

        /// <summary>
        /// Gets the property for the column.
        /// </summary>
        /// <param name="column">A column.</param>
        /// <returns></returns>
        public static PropertyInfo GetPropertyInfo(this GridViewColumn column)
        {
            // Resolves the CLR property by the descriptor's name on its ComponentType, the model
            // type that declares it.
            var descriptor = GetPropertyDescriptor(column);
            return descriptor?.ComponentType.GetProperty(descriptor.Name);
        }

        public static PropertyInfo GetPropertyInfo(this PropertyDescriptor descriptor)
        {
            // Same lookup as the column overload, for callers that already hold a descriptor.
            return descriptor.ComponentType.GetProperty(descriptor.Name);
        }

        /// <summary>
        /// Gets the name of the property.
        /// </summary>
        /// <param name="column">The column.</param>
        /// <returns></returns>
        public static string GetPropertyName(this GridViewColumn column)
        {
            Binding objBinding = GetBinding(column);

            if (objBinding != null)
            {
                // Returns the whole path text, so a nested binding such as "Customer.Name" comes
                // back with its dots.
                return objBinding.Path.Path;
            }

            return null;
        }

        /// <summary>
        /// Gets the actual PropertyInfo instance.
        /// </summary>
        /// <param name="column">The column.</param>
        /// <returns></returns>
        public static PropertyInfo GetProperty(this GridViewColumn column)
        {
            var objBinding = GetBinding(column);
            if (objBinding == null)
            {
                return null;
            }

            // Combines the binding path for the name with the descriptor's ComponentType for the
            // type, so both must be present to get a result.
            string columnProperty = objBinding.Path.Path;
            if (string.IsNullOrWhiteSpace(columnProperty))
            {
                return null;
            }

            var columnType = GetClassType(column);
            if (columnType == null)
            {
                return null;
            }

            // Type.GetProperty matches one member name, so a dotted path returns null here.
            return columnType.GetProperty(columnProperty);
        }

        /// <summary>
        /// Gets the type on which the GridViewColumn-s property is defined.
        /// </summary>
        /// <param name="column">The column.</param>
        /// <returns></returns>
        public static Type GetClassType(this GridViewColumn column)
        {
            PropertyDescriptor descriptor = GetPropertyDescriptor(column);
            if (descriptor != null)
            {
                return descriptor.ComponentType;
            }
            return null;
        }

        /// <summary>
        /// Gets the display name of a Telerik column, by evaluating its DisplayAttribute.
        /// If the DisplayAttribute isn't set, it tries to get the column header.
        /// If the header is always a string, it otherwise returns the Binding's property name.
        /// </summary>
        /// <param name="column">The current grid column.</param>
        /// <returns></returns>
        public static string GetDisplayName(this GridViewColumn column)
        {
            var displayAttribute = GetDisplayAttribute(column);
            // Order of precedence is DisplayAttribute.Name, then the binding path, then a string
            // header, then a CheckBox header's tooltip, then UniqueName. For example, a column
            // bound to "Qty" with no Display name returns "Qty" even if its header reads
            // "Quantity", because the header is only consulted when there is no binding.
            var displayName = displayAttribute == null || displayAttribute.Name == null
                                  ? GetPropertyName(column)
                                  : displayAttribute.Name;

            // If we didn't get a name from the DisplayAttribute, then check to see if the header is a string.
            // If it is, then just return that; otherwise, fall back to the binding name.
            if (displayName == null)
            {
                if (column.Header is string)
                {
                    return column.Header.ToString();
                }

                // A CheckBox header without a tooltip falls through to UniqueName.
                if (column.Header is CheckBox)
                {
                    var checkbox = column.Header as CheckBox;
                    if (checkbox.ToolTip != null)
                        return checkbox.ToolTip.ToString();
                }

                // ApplyCustomAttributeProperties fills UniqueName from the binding path when it
                // was unset.
                return column.UniqueName;
            }

            return displayName;
        }

        /// <summary>
        /// Returns wheter or not the column's property is able to be edited.
        /// </summary>
        /// <param name="column">The current grid column.</param>
        /// <returns></returns>
        public static bool IsReadOnly(this GridViewColumn column)
        {
            var descriptor = GetPropertyDescriptor(column);
            if (descriptor == null)
            {
                // A column with no descriptor counts as read-only.
                return true;
            }

            var readOnlyAttribute = descriptor.Attributes.OfType<ReadOnlyAttribute>().DefaultIfEmpty(null).FirstOrDefault();
            // A property is editable only with an explicit ReadOnly(false): no attribute gives
            // true, ReadOnly(true) gives true, ReadOnly(false) gives false.
            // ApplyReadOnlyAttributeProperty applies the same rule.
            return readOnlyAttribute == null || readOnlyAttribute.IsReadOnly;
        }

        /// <summary>
        /// Returns the name of the linked property to base the IsEnabled property on.
        /// </summary>
        /// <param name="column">The current grid column.</param>
        /// <returns></returns>
        public static string IsEnabledBindingProperty(this GridViewColumn column)
        {
            var descriptor = GetPropertyDescriptor(column);
            // A missing descriptor and a missing ColumnGenerationAttribute both give null, meaning
            // there is no linked property.
            var columnGeneration = descriptor == null ? null : descriptor.Attributes.OfType<ColumnGenerationAttribute>().DefaultIfEmpty(null).FirstOrDefault();
            if (columnGeneration == null)
            {
                return null;
            }

            return columnGeneration.IsEnabledPropertyName;
        }

        /// <summary>
        /// Returns whether or not this column should be added to the 'All' group in the Group Selector.
        /// </summary>
        /// <param name="column">The current grid column.</param>
        /// <returns></returns>
        public static bool IsSelectAll(this GridViewColumn column)
        {
            var columnGeneration = GetPropertyDescriptor(column)?.Attributes.OfType<ColumnGenerationAttribute>().DefaultIfEmpty(null).FirstOrDefault();
            // Columns join the 'All' group by default; only a ColumnGenerationAttribute with
            // IsSelectAllDisabled set keeps a column out.
            return columnGeneration == null || !columnGeneration.IsSelectAllDisabled;
        }

        /// <summary>
        /// Gets the Display attribute on a property's descriptor.
        /// </summary>
        /// <param name="column">The current grid column.</param>
        /// <returns></returns>
        public static DisplayAttribute GetDisplayAttribute(this GridViewColumn column)
        {
            var descriptor = GetPropertyDescriptor(column);
            // Only the first DisplayAttribute on the descriptor is considered.
            return descriptor == null ? null : descriptor.Attributes.OfType<DisplayAttribute>().FirstOrDefault();
        }

        /// <summary>
        /// Gets the format string to apply to the column, if there is one.
        /// </summary>
        /// <param name="column">The current grid column.</param>
        /// <returns></returns>
        public static string GetDataFormat(this GridViewColumn column)
        {
            // Null for columns that are not GridViewDataColumn, as well as when no format string
            // is set.
            return (column as GridViewDataColumn)?.DataFormatString;
        }

        /// <summary>
        /// Gets the data Type of a bound column.
        /// </summary>
        /// <param name="column">The current grid column.</param>
        /// <returns></returns>
        public static Type GetColumnType(this GridViewColumn column)
        {
            var boundColumn = column as GridViewBoundColumnBase;
            return boundColumn?.DataType;
        }

        /// <summary>
        /// Used to get the first control of type TChildType inside the column's header.
        /// </summary>
        /// <typeparam name="TChildType">The type of Child to find.</typeparam>
        /// <param name="column">The current grid column.</param>
        /// <returns></returns>
        public static TChildType GetColumnHeaderChildOfType<TChildType>(this GridViewColumn column) where TChildType : DependencyObject
        {
            // Headers that are not FrameworkElements, such as plain strings, yield the default
            // value.
            var headerElement = column.Header as FrameworkElement;
            if (headerElement == null)
            {
                return default(TChildType);
            }

            return headerElement.FindChildByType<TChildType>();
        }

        /// <summary>
        /// Used to get the first control of type TChildType inside the column's header.
        /// </summary>
        /// <typeparam name="TChildType">The type of Child to find.</typeparam>
        /// <param name="cellElement">The system.windows.frameworkelement that triggered the method.</param>
        /// <returns></returns>
        public static TChildType GetCellsHeaderTemplateOfType<TChildType>(this FrameworkElement cellElement) where TChildType : DependencyObject
        {
            // Walks up from the element to its containing GridViewCell, then searches that cell's
            // column header; a null element or one outside any cell yields the default value.
            GridViewCell cell = cellElement?.ParentOfType<GridViewCell>();
            if (cell == null)
            {
                return default(TChildType);
            }

            return cell.Column.GetColumnHeaderChildOfType<TChildType>();
        }

        /// <summary>
        /// Gets the property name and filer for each ColumnGroup currently being used.
        /// </summary>
        /// <param name="grid">The grid whose Groupings should be returned.</param>
        /// <returns></returns>
        public static Dictionary<string, string> GetGroupings(this RadGridView grid)
        {
            var groupings = new Dictionary<string, string>();
            // Only column-based group descriptors with a UniqueName are added, in the grid's
            // grouping order, keyed by UniqueName with the display name as value. Dictionary.Add
            // throws if two of them share a UniqueName.
            foreach (var grouping in grid.GroupDescriptors.OfType<ColumnGroupDescriptor>().Where(grouping => grouping.Column.UniqueName != null))
            {
                var uniqueName = grouping.Column.UniqueName;
                var headerName = grouping.Column.GetDisplayName();
                groupings.Add(uniqueName, headerName);
            }

            return groupings;
        }

        public static string GetSortingColumns(this RadGridView grid)
        {
            var sortingString = "";
            // Gives an empty string when no column sorts are active; otherwise the display names
            // are joined with ", ", e.g. "Name, Date". Sort direction is not included.
            var sorts = grid.SortDescriptors.OfType<ColumnSortDescriptor>().ToList();
            if (sorts.Any())
            {
                sortingString = string.Join(", ", sorts.Select(sort => sort.Column.GetDisplayName()));
            }

            return sortingString;
        }

        public static string GetGlobalFilters(this RadGridView grid)
        {
            var globalFilterString = "";
            var filters = grid.FilterDescriptors.OfType<CustomFilterDescriptor>().ToList();
            if (filters.Any())
            {
                // Each CustomFilterDescriptor contributes its FilterValue, joined without a space.
                // For example, values "red" and "blue" give "Keywords: red,blue".
                globalFilterString = "Keywords: " + string.Join(",", filters.Select(filter => filter.FilterValue));
            }

            return globalFilterString;
        }

        /// <summary>
        /// Gets the readable filters for a given column that is used.
        /// </summary>
        /// <param name="column">The column whose filter should be displayed.</param>
        /// <returns></returns>
        public static string GetFieldFilters(this GridViewColumn column)
        {
            var filterString = "";
            // ColumnFilterDescriptor may be null, and a column without a field filter returns an
            // empty string.
            if (column.ColumnFilterDescriptor?.FieldFilter != null)
            {
                var displayName = column.GetDisplayName();
                // Both field filters are rendered with the column's display name and format, and
                // blank results are dropped.
                var filters = new List<string>
                {
                    column.ColumnFilterDescriptor.FieldFilter.Filter1.ToFilterString(displayName, column.GetDataFormat()),
                    column.ColumnFilterDescriptor.FieldFilter.Filter2.ToFilterString(displayName, column.GetDataFormat())
                }.Where(filter => !string.IsNullOrWhiteSpace(filter)).ToList();

                // The distinct-value text comes first. Field-filter texts follow on a new line,
                // prefixed by the display name, e.g. "Status is Open or Closed", then a newline
                // and "Status " followed by the field-filter texts joined with ", ".
                filterString = column.ColumnFilterDescriptor.DistinctFilter.ToFilterString(displayName, column.GetDataFormat());
                if (filters.Any())
                {
                    // The newline is added only when there is distinct-value text before it, so a
                    // column with only field filters has no leading blank line.
                    filterString += (string.IsNullOrWhiteSpace(filterString) ? "" : Environment.NewLine) + displayName + " " + string.Join(", ", filters);
                }
            }

            return filterString;
        }

        // Converts an IDistinctValueFilterDescriptor to a string
        private static string ToFilterString(this IDistinctValuesFilterDescriptor filter, string propertyName, string dataFormat)
        {
            var filterString = "";
            // A null filter or one with no selected values gives an empty string.
            if (filter != null && filter.DistinctValues.Any())
            {
                // Selected values are joined with " or ", each formatted by GetFilterValue. For
                // example, values 1 and 2 in column "Qty" give "Qty is 1 or 2".
                filterString = string.Format("{0} is {1}", propertyName, string.Join(" or ", filter.DistinctValues.Select(val => GetFilterValue(val, dataFormat))));
            }

            return filterString;
        }

        // Gets the proper string representation for the operator.
        private static string GetOperatorString(this FilterOperator filterOperator)
        {
            // Comparisons map to symbols and text operators map to words; any operator not listed
            // maps to an empty string.
            switch (filterOperator)
            {
                case FilterOperator.Contains:
                    return "contains";
                case FilterOperator.DoesNotContain:
                    return "does not contain";
                case FilterOperator.EndsWith:
                    return "ends with";
                case FilterOperator.IsContainedIn:
                    return "is contained in";
                case FilterOperator.IsEmpty:
                    return "is empty";
                case FilterOperator.IsEqualTo:
                    return "=";
                case FilterOperator.IsGreaterThan:
                    return ">";
                case FilterOperator.IsGreaterThanOrEqualTo:
                    return ">=";
                case FilterOperator.IsLessThan:
                    return "<";
                case FilterOperator.IsLessThanOrEqualTo:
                    return "<=";
                case FilterOperator.IsNotContainedIn:
                    return "is not contained in";
                case FilterOperator.IsNotEmpty:
                    return "is not empty";
                case FilterOperator.IsNotEqualTo:
                    // Not-equal is written "<>" rather than "!=".
                    return "<>";
                case FilterOperator.IsNotNull:
                    return "is not null";
                case FilterOperator.IsNull:
                    return "is null";
                case FilterOperator.StartsWith:
                    return "begins with";
                default:
                    return "";
            }
        }

        // Uses a dataformat string to format a given value if a format string is present.
        // Defaults to a generic to string unless the type is a datetime.
        private static string GetFilterValue(object value, string dataFormat)
        {
            // A null value has no type and is shown as an empty string.
            var type = value?.GetType();
            if (!string.IsNullOrWhiteSpace(dataFormat))
            {
                // dataFormat must be a composite format such as "{0:N2}", since the value is
                // passed as argument 0. That example turns 1234.5 into "1,234.50" in an en-US
                // culture. A format string takes priority over the DateTime rule below.
                return string.Format(dataFormat, value);
            }
            if (type == typeof(DateTime))
            {
                // Without a format, dates show only the short date in the current culture,
                // dropping the time.
                return ((DateTime)value).ToShortDateString();
            }

            return value?.ToString() ?? "";
        }

        #endregion

        #region Custom Grid Control Methods

        /// <summary>
        /// Reads the attributes for this column and applies the properties to this column.  You should invoke this
        /// after the column is generated but before the grid is populated with data.
        /// </summary>
        /// <param name="column">The current column.</param>
        /// <param name="grid">The current grid.</param>
        public static void ApplyCustomAttributeProperties(this GridViewColumn column, RadGridView grid)
        {
            // The descriptor is read once and passed to every helper below, which dereference it,
            // so the column must resolve to an item property.
            var propertyDescriptor = GetPropertyDescriptor(column);
            // An existing UniqueName is kept; otherwise the binding path becomes the unique name.
            column.UniqueName = column.UniqueName ?? column.GetPropertyName();

            SetColumnAlignment(column, propertyDescriptor);
            // Runs before column generation because AddTooltip may replace a string header with a
            // TextBlock, and a GroupOn descriptor created later takes column.Header as its
            // DisplayContent.
            ApplyCustomDisplayAttributeProperties(grid, column, propertyDescriptor);

            ApplyCustomColumnGenerationAttributeProperties(column, grid, propertyDescriptor);
            ApplyReadOnlyAttributeProperty(column, propertyDescriptor);
        }

        /// <summary>
        /// Right-aligns the column when its property type is numeric.
        /// </summary>
        /// <param name="column">The Column</param>
        /// <param name="propertyDescriptor">The Property Descriptor</param>
        private static void SetColumnAlignment(GridViewColumn column, PropertyDescriptor propertyDescriptor)
        {
            // Numeric property types are right-aligned; all others keep the grid's default
            // alignment.
            if (propertyDescriptor.PropertyType.IsNumeric())
            {
                column.TextAlignment = TextAlignment.Right;
            }
        }

        /// <summary>
        /// Sets the column to be readIndonly if the ReadOnly attribute is on the Descriptor.
        /// </summary>
        /// <param name="column">The Column</param>
        /// <param name="propertyDescriptor">the Property Descriptor</param>
        private static void ApplyReadOnlyAttributeProperty(GridViewColumn column, PropertyDescriptor propertyDescriptor)
        {
            var readOnlyAttribute = propertyDescriptor.Attributes.OfType<ReadOnlyAttribute>().DefaultIfEmpty(null).FirstOrDefault();
            column.IsReadOnly = readOnlyAttribute == null || readOnlyAttribute.IsReadOnly;
        }

        /// <summary>
        /// Applies the Display Attributionation properties to a given column.
        /// </summary>
        /// <param name="grid">The Grid</param>
        /// <param name="column">The Column</param>
        /// <param name="propertyDescriptor">the Property Descriptor</param>
        private static void ApplyCustomDisplayAttributeProperties(RadGridView grid, GridViewColumn column, PropertyDescriptor propertyDescriptor)
        {
            var attribute = propertyDescriptor.Attributes.OfType<DisplayAttribute>().FirstOrDefault();
            if (attribute != null)
            {
                // GetAutoGenerateFilter returns null when AutoGenerateFilter was never set, so
                // only an explicit value changes IsFilterable.
                var autoFilter = attribute.GetAutoGenerateFilter();
                if (autoFilter != null)
                {
                    column.IsFilterable = autoFilter.Value;
                }

                var description = attribute.GetDescription();
                if (description != null)
                {
                    column.AddTooltip(description);
                }

                var groupName = attribute.GetGroupName();
                if (groupName != null)
                {
                    // Spaces are removed to form the group Name while Header keeps the original
                    // text. For example, "Order Details" becomes Name "OrderDetails" with header
                    // "Order Details".
                    var columnGroupName = groupName.Replace(" ", "");
                    // Groups are matched by the space-free name, so "Order Details" and
                    // "OrderDetails" share one group whose header comes from whichever column
                    // arrived first.
                    if (grid.ColumnGroups.All(group => @group.Name != columnGroupName))
                    {
                        grid.ColumnGroups.Add(new GridViewColumnGroup
                        {
                            Name = columnGroupName,
                            Header = groupName
                        });
                    }

                    column.ColumnGroupName = columnGroupName;
                }
            }
        }

        /// <summary>
        /// Adds a Tool Tip to the column header and adds a ColumnDescription Indicator.
        /// </summary>
        /// <param name="column">A column.</param>
        /// <param name="tooltip">The tooltip.</param>
        public static void AddTooltip(this GridViewColumn column, string tooltip)
        {
            // SecurityElement.Escape keeps characters such as <, & and quotes from breaking the
            // XAML, e.g. "A & B" becomes "A &amp; B".
            var xaml = $"<StackPanel Orientation=\"Horizontal\"><TextBlock Text=\"{SecurityElement.Escape(tooltip)}\" /></StackPanel>";

            // The template is the column's tooltip; the code below also puts the raw text on the
            // header.
            column.ToolTipTemplate = CreateTemplate(xaml);

            var headerElement = column.Header as UIElement;
            if (headerElement != null)
            {
                // A TextBlock found inside the header takes priority; the header itself being a
                // TextBlock is checked only when none is found.
                var textBlock = headerElement.FindChildByType<TextBlock>();
                if (textBlock != null)
                {
                    textBlock.ToolTip = tooltip;
                    return;
                }

                if (headerElement is TextBlock)
                {
                    (headerElement as TextBlock).ToolTip = tooltip;
                    return;
                }
            }
            else if (column.Header is string)
            {
                // Force this to be a TextBlock so we can set the tooltip.
                var textBlock = new TextBlock {Text = column.Header.ToString(), ToolTip = tooltip};
                // A string header is replaced by a TextBlock with the same text; any other
                // non-UIElement header gets only the ToolTipTemplate.
                column.Header = textBlock;
            }
        }

        /// <summary>
        /// Applies The Column Attribution properties to a given column.
        /// </summary>
        /// <param name="column">The Column</param>
        /// <param name="grid">The Grid</param>
        /// <param name="propertyDescriptor">the Property Descriptor</param>
        private static void ApplyCustomColumnGenerationAttributeProperties(GridViewColumn column, RadGridView grid, PropertyDescriptor propertyDescriptor)
        {
            var displayFormatAttribute = propertyDescriptor.Attributes.OfType<DisplayFormatAttribute>().FirstOrDefault();
            var dataFormatString = displayFormatAttribute?.DataFormatString;

            // When a format string is present, the column must be a GridViewDataColumn for the
            // cast. The same format is also passed to the Count and Sum totals below.
            if (!string.IsNullOrWhiteSpace(dataFormatString))
            {
                ((GridViewDataColumn)column).DataFormatString = dataFormatString;
            }

            // Stays null unless a built-in aggregate type or a custom provider supplies a
            // function.
            AggregateFunction aggregateFunction = null;
            var columnGeneration = propertyDescriptor.Attributes.OfType<ColumnGenerationAttribute>().FirstOrDefault();
            if (columnGeneration != null)
            {
                // Width is set only when IsWidthSet is true, so other columns keep the grid's
                // default width.
                if (columnGeneration.IsWidthSet)
                {
                    column.Width = columnGeneration.Width;
                }

                if (columnGeneration.SortOn != null)
                {
                    // Lets the column sort by a different member than the one it displays.
                    column.SortMemberPath = columnGeneration.SortOn;
                }

                // Any non-null GroupOn groups the grid by this column in ascending order; the
                // GroupOn value itself is not read here.
                if (columnGeneration.GroupOn != null)
                {
                    ColumnGroupDescriptor groupDescriptor = new ColumnGroupDescriptor
                    {
                        Column = column,
                        DisplayContent = column.Header,
                        SortDirection = ListSortDirection.Ascending
                    };
                    
                    grid.GroupDescriptors.Add(groupDescriptor);
                }

                // ValueConverter is a resource key looked up in the grid's Resources. A converter
                // found there replaces any converter already on the column's binding.
                if (columnGeneration.ValueConverter != null && grid.Resources[columnGeneration.ValueConverter] != null)
                {
                    // The cast requires a bound column whenever a converter key resolves.
                    var binding = ((GridViewBoundColumnBase)column).DataMemberBinding;
                    var converter = grid.Resources[columnGeneration.ValueConverter] as IValueConverter;

                    if (binding != null && converter != null)
                    {
                        binding.Converter = converter;
                    }
                }

                // AggregateType is compared case-sensitively, and any other value gives no
                // built-in total. Average ignores the column format and uses "{0:F}", which shows
                // two decimals in an en-US culture.
                switch (columnGeneration.AggregateType)
                {
                    case "Count":
                        aggregateFunction = AggregateProvider.GetCountFunction(columnGeneration.AggregateCaption, dataFormatString);
                        break;
                    case "Sum":
                        aggregateFunction = AggregateProvider.GetSumFunction(columnGeneration.AggregateCaption, dataFormatString);
                        break;
                    case "Average":
                        aggregateFunction = AggregateProvider.GetAverageFunction(columnGeneration.AggregateCaption, "{0:F}");
                        break;
                }

                if (columnGeneration.FooterText != null)
                {
                    column.Footer = columnGeneration.FooterText;
                }
            }

            // Allow for a custom aggregate provider.
            IAggregateProvider aggregateProvider = AggregateProvider.GetCustomAggregateProvider(column.GetClassType());
            // A custom provider, looked up by the column's model type, is used only when no
            // built-in aggregate was chosen, and is asked by property name.
            if (aggregateProvider != null && aggregateFunction == null)
            {
                aggregateFunction = aggregateProvider.GetAggregateFunction(column.GetPropertyName());
            }

            if (aggregateFunction != null)
            {
                // Footers are switched on for the whole grid as soon as any column has a total.
                grid.ShowColumnFooters = true;
                column.AggregateFunctions.Add(aggregateFunction);

                // Only the first group descriptor is considered, and only if it is a
                // GroupDescriptor; that descriptor also gets the function for its group totals.
                var firstGroup = grid.GroupDescriptors.FirstOrDefault() as GroupDescriptor;
                if (firstGroup != null)
                {
                    firstGroup.AggregateFunctions.Add(aggregateFunction);
                }
            }
        }

        /// <summary>
        /// Creates a data template using the XAML string.
        /// </summary>
        /// <param name="xamlString">The xaml string.</param>
        /// <returns></returns>
        public static DataTemplate CreateTemplate(string xamlString)
        {
            // Wraps the fragment in a DataTemplate root, so the cast below succeeds for any
            // well-formed fragment.
            var xaml = $"<DataTemplate>{xamlString}</DataTemplate>";
            var context = new ParserContext
            {
                XamlTypeMapper = new XamlTypeMapper(new string[0])
            };
            // Maps the default prefix to the WPF presentation namespace and "x" to the XAML
            // language namespace, so fragments can use unprefixed WPF element names.
            context.XmlnsDictionary.Add("", "http://schemas.microsoft.com/winfx/2006/xaml/presentation");
            context.XmlnsDictionary.Add("x", "http://schemas.microsoft.com/winfx/2006/xaml");
            // XamlReader.Parse throws on malformed XAML.
            return (DataTemplate)XamlReader.Parse(xaml, context);
        }

        /// <summary>
        /// Gets the tool tip for the column
        /// </summary>
        /// <param name="column">A column.</param>
        /// <returns></returns>
        public static string GetToolTip(this GridViewColumn column)
        {
            var toolTipString = "";
            // Reads back the tooltip AddTooltip put on a TextBlock inside the header; headers that
            // are not UIElements, or have no such TextBlock, give an empty string.
            var headerElement = column.Header as UIElement;

            if (headerElement != null)
            {
                var textBlock = headerElement.FindChildByType<TextBlock>();
                var toolTip = textBlock?.ToolTip;
                if (toolTip != null)
                {
                    toolTipString = toolTip.ToString();
                }
            }

            return toolTipString;
        }

        public static void AddChildGrid(this RadGridView grid, GridViewColumn column)
        {
            GridViewTableDefinition childTable = new GridViewTableDefinition();
            // The relation uses the column's property name, so each row's value of that property
            // becomes the child grid's data. Each call adds another table definition but keeps
            // only the last column's HierarchyChildTemplate.
            childTable.Relation = new PropertyRelation(column.GetPropertyName());
            grid.ChildTableDefinitions.Add(childTable);

            string childGridXaml = GetChildGridXaml(column);
            grid.HierarchyChildTemplate = CreateTemplate(childGridXaml);
        }

        // Creates a grid xaml string that we can use to create a grid
        private static string GetChildGridXaml(GridViewColumn column)
        {
            // The child grid is built in code, serialized, then parsed back as a template, so each
            // expanded row gets its own instance. The ItemsSource binding path is relative to the
            // row's data context.
            AxisGrid childGrid = new AxisGrid
            {
                IsChildGrid = true,
                AutoGenerateColumns = true,
                ShowGroupPanel = false,
                ItemsSource = new Binding(column.GetPropertyName())
            };

            string childGridXaml = XamlWriter.Save(childGrid);
            // Strips the KeyboardCommandProvider property element from the serialized text by
            // exact string match, so the parsed template does not set that property.
            childGridXaml = childGridXaml.Replace("<AxisGrid.KeyboardCommandProvider><telerik:DefaultKeyboardCommandProvider /></AxisGrid.KeyboardCommandProvider>", "");
            return childGridXaml;
        }
        #endregion
    }
}
