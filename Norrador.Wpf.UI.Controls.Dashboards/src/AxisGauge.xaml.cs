/*
 * Draws a radial gauge whose scale, coloured ranges and major ticks come from ThresholdModels and
 * whose needle shows Value. Changing Value or ThresholdModels rebuilds everything through
 * UpdateGauge, which ends by replacing the needle. IsCurrency has no change callback, so a new
 * label format appears only on the next rebuild. Nothing is drawn, not even the needle, while
 * ThresholdModels is null or empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Axis.Shared.Common.Helpers;
using Telerik.Windows.Controls.Gauge;
using Telerik.Windows.Controls.Map;
using UIModels.Reports;

namespace Norrador.Wpf.UI.Controls.Dashboards
{
    /// <summary>
    /// Interaction logic for AxisGauge.xaml
    /// </summary>
    public partial class AxisGauge : UserControl
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(decimal), typeof(AxisGauge),
                new UIPropertyMetadata(0m, UpdateGauge));

        public decimal Value
        {
            get { return (decimal)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public static readonly DependencyProperty IsCurrencyProperty =
            DependencyProperty.Register("IsCurrency", typeof(bool), typeof(AxisGauge),
                new UIPropertyMetadata(false));

        public bool IsCurrency
        {
            get { return (bool)GetValue(IsCurrencyProperty); }
            set { SetValue(IsCurrencyProperty, value); }
        }

        public static readonly DependencyProperty ThresholdModelsProperty =
            DependencyProperty.Register("ThresholdModels", typeof(IEnumerable<ThresholdModel>), typeof(AxisGauge),
                new UIPropertyMetadata(null, UpdateGauge));

        public IEnumerable<ThresholdModel> ThresholdModels
        {
            get { return (IEnumerable<ThresholdModel>)GetValue(ThresholdModelsProperty); }
            set { SetValue(ThresholdModelsProperty, value); }
        }

        private static void UpdateGauge(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var gaugeControl = dependencyObject as AxisGauge;
            if(gaugeControl == null) return;

            gaugeControl.UpdateGauge();
        }

        public AxisGauge()
        {
            InitializeComponent();
        }

        #region Methods

        private void UpdateGauge()
        {
            if(ThresholdModels == null) return;

            // Each threshold becomes a range bounded by its Beginning and Ending, with its colour
            // string converted into the brush used for indicator, ticks and band.
            var gaugeRanges = ThresholdModels.Select(thresh => new GaugeRange()
            {
                StartWidth = 0.08,
                EndWidth = 0.08,
                Min = (double)thresh.Beginning,
                Max = (double)thresh.Ending,
                IndicatorBackground = (SolidColorBrush)new BrushConverter().ConvertFrom(thresh.Color),
                TickBackground = (SolidColorBrush)new BrushConverter().ConvertFrom(thresh.Color),
                Background = (SolidColorBrush)new BrushConverter().ConvertFrom(thresh.Color)
            }).ToObservableCollection();

            if(gaugeRanges.Count == 0) return;

            // min is the range with the smallest Max, while max is the range with the largest Max.
            // Example: thresholds 0 to 50 and 50 to 100 with Value 120 give min 0 to 50 and max 50
            // to 100, whose Max is raised to 120, so the scale runs from 0 to 120.
            var min = gaugeRanges.OrderBy(range => range.Max).First();
            var max = gaugeRanges.OrderBy(range => range.Max).Last();

            //Ensure the value is between max and min
            if(min.Min > (double)Value) min.Min = (double)Value;
            if(max.Max < (double)Value) max.Max = (double)Value;

            NorthScale.Min = min.Min;
            NorthScale.Max = max.Max;

            // Old ranges are cleared before the new ones are added, so repeated updates do not
            // stack ranges.
            NorthScale.Ranges.RemoveAll();
            NorthScale.Ranges.AddRange(gaugeRanges);
            NorthScale.UpdateLayout();

            // C formats labels as currency in the current culture; F2 shows plain numbers with two
            // decimals.
            NorthScale.LabelFormat = IsCurrency ? "{0:C}" : "{0:F2}";

            // Ticks go at both scale ends and at every range bound; in the example above 0, 120,
            // 0, 50, 50, 120 reduce to 0, 50, 120.
            var majorTickList = new List<double> { NorthScale.Min, NorthScale.Max };
            majorTickList.AddRange(gaugeRanges.Select(range => range.Min));
            majorTickList.AddRange(gaugeRanges.Select(range => range.Max));

            NorthScale.MajorTickList = majorTickList.Distinct().OrderBy(x => x).ToList();

            UpdateNeedle();
        }

        private void UpdateNeedle()
        {
            // The needle value is rounded to two decimals, e.g. 3.14159 to 3.14, and the new
            // needle replaces the first existing one so only one is shown.
            var roundedValue = Math.Round((double)Value, 2);

            var needle = new Needle()
            {
                Value = roundedValue
            };

            var needleToRemove = NorthScale.Indicators.OfType<Needle>().FirstOrDefault();
            if(needleToRemove != null)
            {
                NorthScale.Indicators.Remove(needleToRemove);
            }
            NorthScale.Indicators.Add(needle);
        }
        #endregion
    }
}
