/*
 * Checks TryConvertToAxisException, which maps known failures to the application's handled
 * exception types and reports through its return value whether it did. An out-of-memory exception,
 * and an EntityException whose inner exception is a TransactionManagerCommunicationException, are
 * converted. Other exceptions, including an already handled one, give false and a null result.
 */
using System;
using System.Data.Entity.Core;
using System.Transactions;
using Axis.WPF.Common.Helpers;
using AxisExceptionTypes;
using Xunit;

namespace Enterprise.Tests.Wpf
{
    public class ExceptionHelperTests
    {
        [Fact]
        public void Out_of_memory_becomes_the_handled_out_of_memory_exception()
        {
            var original = new OutOfMemoryException();

            Assert.True(original.TryConvertToAxisException(out var converted));
            var handled = Assert.IsType<HandledOutOfMemoryException>(converted);
            // The original is kept as the inner exception of the converted one.
            Assert.Same(original, handled.InnerException);
        }

        [Fact]
        public void Lost_transaction_coordinator_becomes_the_handled_distributed_transaction_exception()
        {
            var original = new EntityException("The underlying provider failed on Open.", new TransactionManagerCommunicationException());

            Assert.True(original.TryConvertToAxisException(out var converted));
            Assert.IsType<HandledDistributedTransactionCoordinatorException>(converted);
        }

        [Fact]
        public void Other_failures_and_the_applications_own_exceptions_are_left_as_they_are()
        {
            Assert.False(new EntityException("failed", new InvalidOperationException()).TryConvertToAxisException(out var fromEntity));
            Assert.Null(fromEntity);
            // An exception that is already a handled type is not converted again.
            Assert.False(new HandledOutOfMemoryException(new OutOfMemoryException()).TryConvertToAxisException(out var fromOwn));
            Assert.Null(fromOwn);
        }
    }
}
