/*
 * Stands for a database command that timed out (SQL error -2); it wraps the original exception and
 * carries a message for the user.
 */
using AxisConstantLibrary;
using System;

namespace AxisExceptionTypes
{
    public class SQLCommandTimeoutException : ExceptionBase
    {
        public SQLCommandTimeoutException(Exception innerException)
            : base("The database did not respond in time. Please try again.", innerException)
        {
            SeverityLevel = ExceptionSeverityLevel.Handled;
        }
    }
}
