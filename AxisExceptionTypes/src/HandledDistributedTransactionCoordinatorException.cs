/*
 * Stands for a distributed transaction that could not be run because the Distributed Transaction
 * Coordinator was unavailable (SQL error 8501 or a transaction manager communication failure); it
 * wraps the original exception and carries a message for the user.
 */
using AxisConstantLibrary;
using System;

namespace AxisExceptionTypes
{
    public class HandledDistributedTransactionCoordinatorException : ExceptionBase
    {
        public HandledDistributedTransactionCoordinatorException(Exception innerException)
            : base("The Distributed Transaction Coordinator (MSDTC) is unavailable. Please make sure the service is running and try again.", innerException)
        {
            SeverityLevel = ExceptionSeverityLevel.Handled;
        }
    }
}
