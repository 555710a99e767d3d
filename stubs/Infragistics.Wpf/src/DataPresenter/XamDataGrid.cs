// Stand-in for the Infragistics WPF data grid (Infragistics.Windows.DataPresenter; the library is
// not served here): the grid with its field layouts, fields, record filters and data records, and
// the saving and loading of the user's customizations (field visibility, width and order) as XML.
// Only the members the code calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;

namespace Infragistics.Windows.DataPresenter
{
    /// <summary>What ClearCustomizations resets.</summary>
    [Flags]
    public enum CustomizationType
    {
        None = 0,
        FieldExtent = 1,
        FieldPosition = 2,
        RecordFilters = 4,
        All = FieldExtent | FieldPosition | RecordFilters
    }

    /// <summary>
    /// A grid of data records. Setting DataSource makes one field layout with a field per public
    /// property of the record type and one data record per item.
    /// </summary>
    public class XamDataGrid : Control
    {
        public static readonly DependencyProperty DataSourceProperty =
            DependencyProperty.Register("DataSource", typeof(IEnumerable), typeof(XamDataGrid),
                new PropertyMetadata(null, (d, e) => ((XamDataGrid)d).LoadRecords()));

        public XamDataGrid()
        {
            RecordManager = new RecordManager();
        }

        public IEnumerable DataSource
        {
            get { return (IEnumerable)GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        public ObservableCollection<FieldLayout> FieldLayouts { get; } = new ObservableCollection<FieldLayout>();

        public RecordManager RecordManager { get; }

        /// <summary>The cell the user is in, or null.</summary>
        public Cell ActiveCell { get; set; }

        /// <summary>Puts every field back to its first visibility, width and order, and clears the filters.</summary>
        public void ClearCustomizations(CustomizationType customizations)
        {
            foreach (var layout in FieldLayouts)
            {
                if ((customizations & CustomizationType.RecordFilters) != 0) layout.RecordFilters.Clear();

                var ordered = layout.Fields.OrderBy(field => field.InitialIndex).ToList();
                for (var i = 0; i < ordered.Count; i++)
                {
                    if ((customizations & CustomizationType.FieldExtent) != 0) ordered[i].Width = double.NaN;
                    if ((customizations & CustomizationType.FieldPosition) != 0)
                    {
                        ordered[i].Visibility = Visibility.Visible;
                        layout.Fields.Move(layout.Fields.IndexOf(ordered[i]), i);
                    }
                }
            }
        }

        /// <summary>The fields' order, visibility and width, as XML.</summary>
        public string SaveCustomizations()
        {
            return new XElement("Customizations", FieldLayouts.Select((layout, index) => new XElement("FieldLayout",
                new XAttribute("Index", index),
                layout.Fields.Select(field => new XElement("Field",
                    new XAttribute("Name", field.Name ?? string.Empty),
                    new XAttribute("Visibility", field.Visibility),
                    new XAttribute("Width", field.Width)))))).ToString();
        }

        /// <summary>Puts back what SaveCustomizations wrote.</summary>
        public void LoadCustomizations(string customizations)
        {
            var root = XElement.Parse(customizations);
            foreach (var savedLayout in root.Elements("FieldLayout"))
            {
                var index = (int)savedLayout.Attribute("Index");
                if (index >= FieldLayouts.Count) continue;

                var layout = FieldLayouts[index];
                var position = 0;
                foreach (var savedField in savedLayout.Elements("Field"))
                {
                    var field = layout.Fields.FirstOrDefault(f => f.Name == (string)savedField.Attribute("Name"));
                    if (field == null) continue;

                    field.Visibility = (Visibility)Enum.Parse(typeof(Visibility), (string)savedField.Attribute("Visibility"));
                    field.Width = (double)savedField.Attribute("Width");
                    layout.Fields.Move(layout.Fields.IndexOf(field), position++);
                }
            }
        }

        private void LoadRecords()
        {
            FieldLayouts.Clear();
            var items = DataSource?.Cast<object>().ToList() ?? new List<object>();
            var first = items.FirstOrDefault(item => item != null);
            var layout = new FieldLayout();
            if (first != null)
            {
                var index = 0;
                foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(first))
                {
                    layout.Fields.Add(new Field { Name = property.Name, InitialIndex = index++ });
                }
            }

            FieldLayouts.Add(layout);
            RecordManager.Load(layout, items);
        }
    }

    /// <summary>The fields and record filters of one record type.</summary>
    public class FieldLayout
    {
        public ObservableCollection<Field> Fields { get; } = new ObservableCollection<Field>();

        public ObservableCollection<RecordFilter> RecordFilters { get; } = new ObservableCollection<RecordFilter>();
    }

    /// <summary>A column of the grid.</summary>
    public class Field
    {
        public string Name { get; set; }

        public Visibility Visibility { get; set; } = Visibility.Visible;

        /// <summary>The width in pixels; NaN for automatic.</summary>
        public double Width { get; set; } = double.NaN;

        internal int InitialIndex { get; set; }
    }

    /// <summary>A field's filter: a record passes when every condition holds for the field's value.</summary>
    public class RecordFilter
    {
        public Field Field { get; set; }

        public ObservableCollection<Predicate<object>> Conditions { get; } = new ObservableCollection<Predicate<object>>();

        internal bool Passes(DataRecord record)
        {
            if (Field == null) return true;
            var cell = record.Cells.FirstOrDefault(c => c.Field == Field);
            var value = cell?.Value;
            return Conditions.All(condition => condition(value));
        }
    }

    /// <summary>The grid's data records.</summary>
    public class RecordManager
    {
        private readonly List<DataRecord> _records = new List<DataRecord>();
        private FieldLayout _layout;

        /// <summary>The records that pass every record filter of their field layout.</summary>
        public IEnumerable<DataRecord> GetFilteredInDataRecords()
        {
            return _records.Where(record => _layout == null || _layout.RecordFilters.All(filter => filter.Passes(record))).ToList();
        }

        internal void Load(FieldLayout layout, IEnumerable<object> items)
        {
            _layout = layout;
            _records.Clear();
            _records.AddRange(items.Select(item => new DataRecord(layout, item)));
        }
    }

    /// <summary>One row: its item and a cell per field.</summary>
    public class DataRecord
    {
        internal DataRecord(FieldLayout layout, object dataItem)
        {
            DataItem = dataItem;
            Cells = layout.Fields.Select(field => new Cell(field, dataItem)).ToList();
        }

        public object DataItem { get; }

        public IList<Cell> Cells { get; }
    }

    /// <summary>A field's value in one record.</summary>
    public class Cell
    {
        internal Cell(Field field, object dataItem)
        {
            Field = field;
            Value = dataItem == null ? null : TypeDescriptor.GetProperties(dataItem)[field.Name]?.GetValue(dataItem);
        }

        public Field Field { get; }

        public object Value { get; }
    }
}
