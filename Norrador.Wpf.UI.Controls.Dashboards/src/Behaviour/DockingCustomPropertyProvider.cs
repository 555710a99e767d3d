/*
 * Saves with a dashboard's docking layout which panes were shown: the serialization tags of the
 * panes that are not hidden. Restoring the layout hides every other pane.
 */
using System;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Persistence.Services;

namespace Norrador.Wpf.UI.Controls.Dashboards.Behaviour
{
    /// <summary>
    /// Telerik's persistence framework asks GetCustomProperties which extra values to store with a
    /// RadDocking. It then calls ProvideValue on save and RestoreValue on load for each of them.
    /// </summary>
    public class DockingCustomPropertyProvider : ICustomPropertyProvider
    {
        private const string VisiblePanes = "VisiblePanes";

        public CustomPropertyInfo[] GetCustomProperties()
        {
            return new[] { new CustomPropertyInfo(VisiblePanes, typeof(string)) };
        }

        public object ProvideValue(CustomPropertyInfo customPropertyInfo, object context)
        {
            var docking = context as RadDocking;
            if (docking == null || customPropertyInfo.Name != VisiblePanes) return null;

            // Tags are joined with "|". For example, visible panes tagged "Orders" and "Stock"
            // give "Orders|Stock". With no visible pane the result is the empty string.
            return string.Join("|", docking.Panes.Where(pane => !pane.IsHidden).Select(RadDocking.GetSerializationTag));
        }

        public void RestoreValue(CustomPropertyInfo customPropertyInfo, object context, object value)
        {
            var docking = context as RadDocking;
            if (docking == null || customPropertyInfo.Name != VisiblePanes || value == null) return;

            // RemoveEmptyEntries turns a saved empty string into no tags, so every pane is then
            // hidden.
            var visible = value.ToString().Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var pane in docking.Panes)
            {
                // Tags are matched exactly and case-sensitively. A pane whose tag is not in the
                // saved list is hidden, including a pane added after the layout was saved.
                pane.IsHidden = !visible.Contains(RadDocking.GetSerializationTag(pane));
            }
        }
    }
}
