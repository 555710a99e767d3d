/*
 * Stands for an OutOfMemoryException the application caught; it wraps the original exception and
 * carries a message for the user.
 */
using AxisConstantLibrary;
using System;

namespace AxisExceptionTypes
{
    public class HandledOutOfMemoryException : ExceptionBase
    {
        public HandledOutOfMemoryException(Exception innerException)
            : base("The application has run out of memory. Please close and restart the application.", innerException)
        {
            SeverityLevel = ExceptionSeverityLevel.Handled;
        }
    }
}
