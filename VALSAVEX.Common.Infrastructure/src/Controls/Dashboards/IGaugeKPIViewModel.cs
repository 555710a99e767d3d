/*
 * Extends the KPI view model contract with a gauge's current decimal value, its threshold key and
 * thresholds, and a command to open threshold settings.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Axis.Shared.Common.Enums;
using UIModels.Reports;

namespace VALSAVEX.Common.Infrastructure.Controls.Dashboards
{
    public interface IGaugeKPIViewModel:IKPIViewModel
    {
        decimal Value { get; }
        ThresholdKeys ThresholdKey { get; }
        ICommand OpenThresholdCommand { get; }
        IEnumerable<ThresholdModel> Thresholds { get; }
    }
}
