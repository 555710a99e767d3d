/*
 * Maps a raw exception onto one of the app's handled exception types when it matches a known
 * database, memory or transaction failure. It returns true and sets result only on a match;
 * otherwise, including for an exception already of type ExceptionBase, it returns false and result
 * stays null.
 */
using System;
using System.Data.Entity.Core;
using System.Data.SqlClient;
using System.Transactions;
using AxisExceptionTypes;

namespace Axis.WPF.Common.Helpers
{
    public static class ExceptionHelper
    {
        public static bool TryConvertToAxisException(this Exception exception, out ExceptionBase result)
        {
            bool flag = false;
            result = null;
            // Exceptions already of the app's own type are never wrapped again.
            if (!(exception is ExceptionBase))
            {
                // Once this test matches, the later branches are skipped, so a SqlException number
                // other than -2 here returns false.
                if (exception is EntityCommandExecutionException && exception.InnerException is SqlException)
                {
                    if ((exception.InnerException as SqlException).Number == -2)
                    {
                        result = new SQLCommandTimeoutException(exception);
                        flag = true;
                    }
                }
                else if (exception is OutOfMemoryException)
                {
                    result = new HandledOutOfMemoryException(exception);
                    flag = true;
                }
                else if (exception is EntityException && exception.InnerException != null)
                {
                    if (exception.InnerException is SqlException)
                    {
                        if ((exception.InnerException as SqlException).Number == 8501)
                        {
                            result = new HandledDistributedTransactionCoordinatorException(exception);
                            flag = true;
                        }
                    }
                    else if (exception.InnerException is TransactionManagerCommunicationException)
                    {
                        result = new HandledDistributedTransactionCoordinatorException(exception);
                        flag = true;
                    }
                }
            }
            return flag;
        }
    }
}
