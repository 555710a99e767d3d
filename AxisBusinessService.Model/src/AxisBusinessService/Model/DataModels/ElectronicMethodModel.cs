/*
 * Adds a WCFConnectionInformation property, ParsedInfo, to the inherited electronic method model.
 */
using AxisCommonModel;

namespace AxisBusinessService.Model.DataModels
{
    public class ElectronicMethodModel : ElectronicMethodModelBase
    {
        public WCFConnectionInformation ParsedInfo { get; set; }
    }
}
