using System.Collections.Generic;
using Axis.Shared.Common.Enums;
using UIModels.Reports;

namespace AxisBusinessService.Interfaces.KPIServices
{
    /// <summary>
    /// Colour thresholds of the dashboard gauges (KPIs).
    /// </summary>
    public interface IKPIThresholdBusinessService
    {
        void AddOrUpdate(params ThresholdModel[] thresholds);

        IEnumerable<ThresholdModel> LoadThresholds(ThresholdKeys thresholdKey);
    }
}
