/*
 * Hides named fields from an Infragistics XamDataGrid field chooser as it opens. Called with the
 * FieldChooserOpening event arguments, it adds a filter that keeps every field whose Name is not
 * listed. It then switches the chooser to a fixed field group and hides the group selector, so the
 * user stays in the filtered view.
 */
using System;
using System.Windows;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;

namespace Axis.WPF.Common.Helpers
{
    /// <summary>
    /// Provides Helper methods for working with the Field Chooser
    /// </summary>
    public static class XamDataGridFieldChooserHelper
    {
        /// <summary>
        /// Hides the fields from the field chooser.
        /// </summary>
        /// <param name="e">FieldChooserOpeningEventArgs that is used to modify the vildiblilty of fields.</param>
        /// <param name="fieldsToHide">The fields to hide.</param>
        public static void HideFieldsFromChooser(FieldChooserOpeningEventArgs e, String[] fieldsToHide)
        {
            //Create a filter for the desired fields
            Predicate<Field> predicate = new Predicate<Field>((@field) => { return !Array.Exists(fieldsToHide, element => element == @field.Name);});
            // Names are compared with ==, so matching is exact and case-sensitive.
            FieldChooserFilter filter = new FieldChooserFilter("Description", predicate);
            //Apply the filter
            e.FieldChooser.FieldFilters.Add(filter);
            //Display the filtered group
            e.FieldChooser.CurrentFieldGroup = e.FieldChooser.FieldGroups[1];
            e.FieldChooser.FieldGroupSelectorVisibility = Visibility.Hidden;            
        }
    }
}
