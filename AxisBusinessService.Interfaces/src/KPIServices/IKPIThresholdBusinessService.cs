using System.Collections.Generic;
using Axis.Shared.Common.Enums;
using UIModels.Reports;

namespace AxisBusinessService.Interfaces.KPIServices
{
    /// <summary>
    /// The thresholds that color the key performance figures.
    /// </summary>
    public interface IKPIThresholdBusinessService
    {
        IEnumerable<ThresholdModel> LoadThresholds(ThresholdKeys thresholdKey);

        void AddOrUpdate(params ThresholdModel[] thresholds);
    }
}
