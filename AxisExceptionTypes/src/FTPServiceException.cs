/*
 * Defines an exception for FTP service failures whose three constructors pass a message to the
 * base class, plus optionally a severity level or inner exception.
 */
using AxisConstantLibrary;
using System;

namespace AxisExceptionTypes
{
    public class FTPServiceException : ExceptionBase
    {

        public FTPServiceException(string message) : base(message)
        { }

        public FTPServiceException(string message, ExceptionSeverityLevel severityLevel) : base( message, severityLevel)
        { }

        public FTPServiceException(string message, Exception innerException) : base(message, innerException)
        { }
    }
}
