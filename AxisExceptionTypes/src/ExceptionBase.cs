/*
 * Base of the application's own exception types: a message plus the severity level that decides
 * how the error is shown (e.g. HardSecurity errors are shown with a close button).
 */
using AxisConstantLibrary;
using System;

namespace AxisExceptionTypes
{
    public class ExceptionBase : Exception
    {
        /// <summary>
        /// The severity of the failure; UNKNOWN unless a constructor or subclass sets it.
        /// </summary>
        public ExceptionSeverityLevel SeverityLevel { get; protected set; }

        public ExceptionBase(string message) : base(message)
        { }

        public ExceptionBase(string message, ExceptionSeverityLevel severityLevel) : base(message)
        {
            SeverityLevel = severityLevel;
        }

        public ExceptionBase(string message, Exception innerException) : base(message, innerException)
        { }
    }
}
