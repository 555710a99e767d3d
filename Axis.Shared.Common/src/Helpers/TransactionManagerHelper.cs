/*
 * Raises the System.Transactions maximum timeout by writing two private static fields of
 * TransactionManager through reflection: first a flag marking the maximum as already loaded, then
 * the maximum itself, so later transactions are capped by timeout rather than by the configured
 * value.
 */
using System;
using System.Reflection;
using System.Transactions;

namespace Axis.Shared.Common.Helpers
{
    /// <summary>
    /// Workaround to allow the timeout for transaction longer than 10 minutes
    /// </summary>
    public static class TransactionManagerHelper
    {
        public static void OverrideMaximumTimeout(TimeSpan timeout)
        {
            var transactionManagerType = typeof(TransactionManager);

            var cachedMaxTimeoutField = transactionManagerType.GetField("_cachedMaxTimeout",
                BindingFlags.NonPublic | BindingFlags.Static);

            cachedMaxTimeoutField.SetValue(null, true);

            var maximumTimeoutField = transactionManagerType.GetField("_maximumTimeout",
                BindingFlags.NonPublic | BindingFlags.Static);

            maximumTimeoutField.SetValue(null, timeout);
        }
    }
}
