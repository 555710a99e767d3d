// Stand-in for Telerik UI for WPF's radial gauge (Telerik.Windows.Controls.Gauge; the library is
// not served here): the gauge, its scale with ranges, tick list and label format, and the needle.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Telerik.Windows.Controls.Gauge
{
    /// <summary>A round gauge holding its scales.</summary>
    public class RadRadialGauge : ItemsControl
    {
    }

    /// <summary>A round scale from Min to Max with coloured ranges and indicators.</summary>
    public class RadialScale : Control
    {
        public double Min { get; set; }

        public double Max { get; set; } = 100;

        public ObservableCollection<GaugeRange> Ranges { get; } = new ObservableCollection<GaugeRange>();

        /// <summary>A composite format for the tick labels, such as "{0:C}".</summary>
        public string LabelFormat { get; set; }

        /// <summary>The values the major ticks are drawn at.</summary>
        public IEnumerable<double> MajorTickList { get; set; }

        public ObservableCollection<FrameworkElement> Indicators { get; } = new ObservableCollection<FrameworkElement>();
    }

    /// <summary>A coloured stretch of a scale.</summary>
    public class GaugeRange
    {
        public double Min { get; set; }

        public double Max { get; set; }

        /// <summary>Width at Min, as a share of the scale's radius.</summary>
        public double StartWidth { get; set; }

        /// <summary>Width at Max, as a share of the scale's radius.</summary>
        public double EndWidth { get; set; }

        public Brush Background { get; set; }

        /// <summary>The indicator's colour while its value is in this range.</summary>
        public Brush IndicatorBackground { get; set; }

        /// <summary>The ticks' colour within this range.</summary>
        public Brush TickBackground { get; set; }
    }

    /// <summary>A needle pointing at Value.</summary>
    public class Needle : Control
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(double), typeof(Needle), new PropertyMetadata(0d));

        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
    }
}
