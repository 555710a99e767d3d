/*
 * String codes naming an admin request's request, function and command type.
 */
namespace AxisCommonModel.Payware.RequestObjects
{
    public class AdminHeader
    {
        public string RequestType { get; set; }

        public string FunctionType { get; set; }

        public string CommandType { get; set; }
    }
}
