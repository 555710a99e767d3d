/*
 * Electronic method that also carries its parsed API connection information.
 */
using AxisCommonModel;

namespace AxisBusinessService.Model.DataModels
{
   public class ElectronicMethodApiModel : ElectronicMethodModelBase
   {
      public ApiConnectionInformation ParsedInfo { get; set; }
   }
}
