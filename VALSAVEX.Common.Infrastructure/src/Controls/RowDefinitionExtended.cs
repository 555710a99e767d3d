/*
 * Lets a grid row be hidden and shown again through a Visible switch that collapses its Height.
 * Changing Visible calls OnVisibleChanged, which re-runs coercion on Height. CoerceWidth then
 * gives a zero height while Visible is false, and passes the stored Height through when it is
 * true, so the row gets its earlier size back.
 */
using System.Windows;
using System.Windows.Controls;

namespace VALSAVEX.Common.Infrastructure.Controls
{
    public class RowDefinitionExtended : RowDefinition
    {
        public static DependencyProperty VisibleProperty;
        public bool Visible
        {
            get { return (bool)this.GetValue(VisibleProperty); }
            set { this.SetValue(VisibleProperty, value); }
        }

        static RowDefinitionExtended()
        {
            VisibleProperty = DependencyProperty.Register("Visible", typeof(bool), typeof(RowDefinitionExtended),
                                new PropertyMetadata(true, new PropertyChangedCallback(OnVisibleChanged)));
            // Height defaults to one star here, and every Height set on this type passes through
            // CoerceWidth.
            RowDefinition.HeightProperty.OverrideMetadata(typeof(RowDefinitionExtended),
                new FrameworkPropertyMetadata(new GridLength(1d, GridUnitType.Star), null, new CoerceValueCallback(CoerceWidth)));
        }

        public static void SetVisible(DependencyObject obj, bool nVisible)
        {
            obj.SetValue(VisibleProperty, nVisible);
        }

        public static bool GetVisible(DependencyObject obj)
        {
            return (bool)obj.GetValue(VisibleProperty);
        }

        private static void OnVisibleChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            obj.CoerceValue(RowDefinition.HeightProperty);
        }

        #region CoercionMethods
        private static object CoerceWidth(DependencyObject obj, object nValue)
        {
            // The cast holds because this callback is registered only on RowDefinitionExtended
            // metadata.
            if (!((RowDefinitionExtended)obj).Visible)
            {
                return new GridLength(0);
            }
            else
            {
                return nValue;
            }
        }
        #endregion
    }
}
