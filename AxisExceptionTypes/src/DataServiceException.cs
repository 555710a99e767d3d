/*
 * Raised by data services when required data is missing or not set up.
 */
namespace AxisExceptionTypes
{
    public class DataServiceException : ExceptionBase
    {
        public DataServiceException(string message) : base(message)
        { }
    }
}
