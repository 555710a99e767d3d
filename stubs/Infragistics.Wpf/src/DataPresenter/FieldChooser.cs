// Stand-in for the Infragistics WPF field chooser (Infragistics.Windows.DataPresenter and its
// Events namespace; the library is not served here): the chooser with its field filters and field
// groups, and the arguments of the event raised as it opens.
using System;
using System.Collections.ObjectModel;
using System.Windows;

namespace Infragistics.Windows.DataPresenter
{
    /// <summary>Keeps in the chooser only the fields the predicate accepts.</summary>
    public class FieldChooserFilter
    {
        public FieldChooserFilter(string description, Predicate<Field> predicate)
        {
            Description = description;
            Predicate = predicate;
        }

        public string Description { get; }

        public Predicate<Field> Predicate { get; }
    }

    /// <summary>A named group of fields the chooser can show.</summary>
    public class FieldChooserGroup
    {
        public string Description { get; set; }
    }

    /// <summary>
    /// The list of fields the user can show or hide. It starts with two groups: all fields, and
    /// the fields that pass the filters.
    /// </summary>
    public class FieldChooser
    {
        public FieldChooser()
        {
            FieldGroups.Add(new FieldChooserGroup { Description = "All" });
            FieldGroups.Add(new FieldChooserGroup { Description = "Filtered" });
            CurrentFieldGroup = FieldGroups[0];
        }

        public ObservableCollection<FieldChooserFilter> FieldFilters { get; } = new ObservableCollection<FieldChooserFilter>();

        public ObservableCollection<FieldChooserGroup> FieldGroups { get; } = new ObservableCollection<FieldChooserGroup>();

        public FieldChooserGroup CurrentFieldGroup { get; set; }

        public Visibility FieldGroupSelectorVisibility { get; set; } = Visibility.Visible;
    }
}

namespace Infragistics.Windows.DataPresenter.Events
{
    /// <summary>Raised as a field chooser opens, so it can be set up.</summary>
    public class FieldChooserOpeningEventArgs : EventArgs
    {
        public FieldChooserOpeningEventArgs(FieldChooser fieldChooser)
        {
            FieldChooser = fieldChooser;
        }

        public FieldChooser FieldChooser { get; }
    }
}
