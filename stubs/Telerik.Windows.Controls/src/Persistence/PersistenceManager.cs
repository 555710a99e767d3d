// Stand-in for Telerik UI for WPF's PersistenceManager (Telerik.Windows.Persistence; the library is
// not served here). Save writes a control's layout as XML; Load puts it back:
// - a RadGridView: each column's unique name, visibility and width, in column order;
// - a RadDocking: each pane's serialization tag, header, group and hidden state; on load a pane
//   missing from the layout is made (without content) and ElementLoaded is raised for every pane;
// - any control: the values of the custom property provider registered for its type.
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using Telerik.Windows.Controls;
using Telerik.Windows.Persistence.Services;

namespace Telerik.Windows.Persistence
{
    /// <summary>
    /// Save writes one Layout root and adds a Columns, Panes or Properties section only when the
    /// object is a grid, is a docking control, or has a custom property provider registered for its
    /// type. Load reads each section only when the object has the matching kind and the section is
    /// present, so a layout that lacks a section leaves that part of the object as it is. Custom
    /// values are written as text when the type's TypeConverter converts both to and from string,
    /// and through XmlSerializer otherwise; a null value is stored as an IsNull flag.
    /// </summary>
    public class PersistenceManager
    {
        /// <summary>The layout of the object, as an XML stream positioned at its start.</summary>
        public Stream Save(object obj)
        {
            if (obj == null) throw new ArgumentNullException(nameof(obj));

            var root = new XElement("Layout", new XAttribute("Type", obj.GetType().FullName));
            var grid = obj as RadGridView;
            if (grid != null)
            {
                root.Add(new XElement("Columns", grid.Columns.Select(column => new XElement("Column",
                    new XAttribute("UniqueName", column.UniqueName ?? string.Empty),
                    new XAttribute("IsVisible", column.IsVisible),
                    new XAttribute("Width", column.Width.ToString())))));
            }

            var docking = obj as RadDocking;
            if (docking != null)
            {
                root.Add(new XElement("Panes", docking.SplitItems.OfType<RadPaneGroup>().SelectMany(group => group.Items.OfType<RadPane>().Select(pane => new XElement("Pane",
                    new XAttribute("Tag", RadDocking.GetSerializationTag(pane) ?? string.Empty),
                    new XAttribute("Header", pane.Header?.ToString() ?? string.Empty),
                    new XAttribute("Group", group.Name ?? string.Empty),
                    new XAttribute("IsHidden", pane.IsHidden))))));
            }

            var provider = ServiceProvider.GetProvider<ICustomPropertyProvider>(obj.GetType());
            if (provider != null)
            {
                root.Add(new XElement("Properties", provider.GetCustomProperties().Select(property =>
                {
                    var value = provider.ProvideValue(property, obj);
                    return value == null
                        ? new XElement("Property", new XAttribute("Name", property.Name), new XAttribute("IsNull", true))
                        : new XElement("Property", new XAttribute("Name", property.Name), ToText(value, property.PropertyType));
                })));
            }

            var stream = new MemoryStream();
            new XDocument(root).Save(stream);
            stream.Position = 0;
            return stream;
        }

        /// <summary>Puts back a layout that Save wrote for an object of the same type.</summary>
        public void Load(object obj, Stream stream)
        {
            if (obj == null) throw new ArgumentNullException(nameof(obj));

            var root = XDocument.Load(stream).Root;
            if (root == null || root.Name != "Layout") throw new InvalidDataException("The stream holds no saved layout.");

            var grid = obj as RadGridView;
            var columns = root.Element("Columns");
            if (grid != null && columns != null)
            {
                var index = 0;
                foreach (var saved in columns.Elements("Column"))
                {
                    var column = grid.Columns[(string)saved.Attribute("UniqueName")];
                    if (column == null) continue;

                    column.IsVisible = (bool)saved.Attribute("IsVisible");
                    column.Width = GridViewLength.Parse((string)saved.Attribute("Width"));
                    var current = grid.Columns.IndexOf(column);
                    if (index < grid.Columns.Count && current != index) grid.Columns.Move(current, index);
                    index++;
                }
            }

            var docking = obj as RadDocking;
            var panes = root.Element("Panes");
            if (docking != null && panes != null)
            {
                LoadPanes(docking, panes);
            }

            var provider = ServiceProvider.GetProvider<ICustomPropertyProvider>(obj.GetType());
            var properties = root.Element("Properties");
            if (provider != null && properties != null)
            {
                foreach (var property in provider.GetCustomProperties())
                {
                    var saved = properties.Elements("Property").FirstOrDefault(p => (string)p.Attribute("Name") == property.Name);
                    if (saved == null) continue;

                    var value = (bool?)saved.Attribute("IsNull") == true ? null : FromText(saved.Value, property.PropertyType);
                    provider.RestoreValue(property, obj, value);
                }
            }
        }

        private static void LoadPanes(RadDocking docking, XElement panes)
        {
            var existing = docking.Panes.ToList();
            var loaded = new System.Collections.Generic.List<RadPane>();
            foreach (var saved in panes.Elements("Pane"))
            {
                var tag = (string)saved.Attribute("Tag");
                var pane = existing.FirstOrDefault(p => RadDocking.GetSerializationTag(p) == tag)
                           ?? new RadPane { Header = (string)saved.Attribute("Header") };
                RadDocking.SetSerializationTag(pane, tag);
                pane.IsHidden = (bool)saved.Attribute("IsHidden");

                var groupName = (string)saved.Attribute("Group");
                var group = docking.SplitItems.OfType<RadPaneGroup>().FirstOrDefault(g => g.Name == groupName)
                            ?? docking.SplitItems.OfType<RadPaneGroup>().FirstOrDefault();
                if (group == null)
                {
                    var split = new RadSplitContainer();
                    group = new RadPaneGroup { Name = groupName };
                    split.Items.Add(group);
                    docking.Items.Add(split);
                }

                group.AddItem(pane, Telerik.Windows.Controls.Docking.DockPosition.Center);
                loaded.Add(pane);
            }

            foreach (var pane in existing.Except(loaded))
            {
                pane.RemoveFromParent();
            }

            foreach (var pane in loaded)
            {
                docking.RaiseElementLoaded(pane);
            }
        }

        private static string ToText(object value, Type type)
        {
            var converter = TypeDescriptor.GetConverter(type);
            if (type != typeof(object) && converter.CanConvertTo(typeof(string)) && converter.CanConvertFrom(typeof(string)))
            {
                return converter.ConvertToInvariantString(value);
            }

            using (var writer = new StringWriter(CultureInfo.InvariantCulture))
            {
                new XmlSerializer(type).Serialize(writer, value);
                return writer.ToString();
            }
        }

        private static object FromText(string text, Type type)
        {
            var converter = TypeDescriptor.GetConverter(type);
            if (type != typeof(object) && converter.CanConvertTo(typeof(string)) && converter.CanConvertFrom(typeof(string)))
            {
                return converter.ConvertFromInvariantString(text);
            }

            using (var reader = new StringReader(text))
            {
                return new XmlSerializer(type).Deserialize(reader);
            }
        }
    }
}
