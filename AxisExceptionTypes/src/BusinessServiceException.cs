/*
 * Raised by business services when a business rule or required setup stops an operation; the
 * message is meant for the user.
 */
using AxisConstantLibrary;

namespace AxisExceptionTypes
{
    public class BusinessServiceException : ExceptionBase
    {
        public BusinessServiceException(string message) : base(message)
        { }

        public BusinessServiceException(string message, ExceptionSeverityLevel severityLevel) : base(message, severityLevel)
        { }
    }
}
