/*
 * Carries a GroupId value through the IParameter interface.
 */
using AxisBusinessService.Excel.Interface;

namespace AxisBusinessService.Excel.Model.Parameters
{
    public class PhysicalCountParameter : IParameter
    {
        public int GroupId { get; set; }
    }
}
