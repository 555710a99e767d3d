// Stand-in for Telerik UI for WPF's RadGridView (the library is not served here): a control holding
// the rows (ItemsSource), columns, column groups, group/sort/filter descriptors and child tables.
// When ItemsSource is set it makes a column for each public property of the row type (if
// AutoGenerateColumns), ties each bound column to its row property, and raises DataLoaded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Data;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Keeps a grid's rows, columns and descriptors as plain collections, and reruns LoadData
    /// whenever ItemsSource changes to an IEnumerable; any other value, such as a Binding, loads
    /// nothing and raises no DataLoaded. LoadData first drops the columns it generated last time.
    /// When AutoGenerateColumns is on, it adds a GridViewDataColumn for each browsable property of
    /// the row type that no bound column already shows. It then links every bound column to its
    /// matching property, or to null when none matches, and raises DataLoaded. The row type comes
    /// from the IEnumerable&lt;T&gt; the source implements, or from its first non-null row when
    /// that type is object or there is none.
    /// </summary>
    public class RadGridView : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(object), typeof(RadGridView),
                new PropertyMetadata(null, (d, e) => ((RadGridView)d).LoadData()));

        public static readonly DependencyProperty AutoGenerateColumnsProperty =
            DependencyProperty.Register("AutoGenerateColumns", typeof(bool), typeof(RadGridView), new PropertyMetadata(true));

        public static readonly DependencyProperty ShowGroupPanelProperty =
            DependencyProperty.Register("ShowGroupPanel", typeof(bool), typeof(RadGridView), new PropertyMetadata(true));

        public static readonly DependencyProperty ShowColumnFootersProperty =
            DependencyProperty.Register("ShowColumnFooters", typeof(bool), typeof(RadGridView), new PropertyMetadata(false));

        private readonly List<GridViewColumn> _generatedColumns = new List<GridViewColumn>();

        /// <summary>The rows: an IEnumerable, or a Binding kept for a template.</summary>
        public object ItemsSource
        {
            get { return GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public bool AutoGenerateColumns
        {
            get { return (bool)GetValue(AutoGenerateColumnsProperty); }
            set { SetValue(AutoGenerateColumnsProperty, value); }
        }

        public bool ShowGroupPanel
        {
            get { return (bool)GetValue(ShowGroupPanelProperty); }
            set { SetValue(ShowGroupPanelProperty, value); }
        }

        public bool ShowColumnFooters
        {
            get { return (bool)GetValue(ShowColumnFootersProperty); }
            set { SetValue(ShowColumnFootersProperty, value); }
        }

        public GridViewColumnCollection Columns { get; } = new GridViewColumnCollection();

        public ObservableCollection<GridViewColumnGroup> ColumnGroups { get; } = new ObservableCollection<GridViewColumnGroup>();

        public ObservableCollection<IGroupDescriptor> GroupDescriptors { get; } = new ObservableCollection<IGroupDescriptor>();

        public ObservableCollection<ISortDescriptor> SortDescriptors { get; } = new ObservableCollection<ISortDescriptor>();

        public ObservableCollection<IFilterDescriptor> FilterDescriptors { get; } = new ObservableCollection<IFilterDescriptor>();

        public ObservableCollection<GridViewTableDefinition> ChildTableDefinitions { get; } = new ObservableCollection<GridViewTableDefinition>();

        /// <summary>The template of the content shown under an expanded row.</summary>
        public DataTemplate HierarchyChildTemplate { get; set; }

        /// <summary>Raised once the rows are in and the columns are made.</summary>
        public event EventHandler<EventArgs> DataLoaded;

        protected virtual void OnDataLoaded()
        {
            DataLoaded?.Invoke(this, EventArgs.Empty);
        }

        private void LoadData()
        {
            var rows = ItemsSource as IEnumerable;
            if (rows == null) return;

            var rowType = GetRowType(rows);
            var properties = rowType == null
                ? new PropertyDescriptorCollection(new PropertyDescriptor[0])
                : TypeDescriptor.GetProperties(rowType);

            foreach (var column in _generatedColumns)
            {
                Columns.Remove(column);
            }

            _generatedColumns.Clear();

            if (AutoGenerateColumns)
            {
                foreach (PropertyDescriptor property in properties)
                {
                    if (!property.IsBrowsable) continue;
                    if (Columns.OfType<GridViewBoundColumnBase>().Any(c => c.DataMemberBinding?.Path?.Path == property.Name)) continue;

                    var column = new GridViewDataColumn
                    {
                        Header = property.DisplayName,
                        UniqueName = property.Name,
                        DataMemberBinding = new Binding(property.Name),
                        IsReadOnly = property.IsReadOnly
                    };
                    _generatedColumns.Add(column);
                    Columns.Add(column);
                }
            }

            foreach (var column in Columns.OfType<GridViewBoundColumnBase>())
            {
                var path = column.DataMemberBinding?.Path?.Path;
                var property = path == null ? null : properties.Find(path, false);
                column.ItemPropertyInfo = property == null ? null : new ItemPropertyInfo(property.Name, property.PropertyType, property);
            }

            OnDataLoaded();
        }

        private static Type GetRowType(IEnumerable rows)
        {
            var enumerable = rows.GetType().GetInterfaces()
                .Concat(new[] { rows.GetType() })
                .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            if (enumerable != null && enumerable.GetGenericArguments()[0] != typeof(object))
            {
                return enumerable.GetGenericArguments()[0];
            }

            return rows.Cast<object>().FirstOrDefault(row => row != null)?.GetType();
        }
    }
}
