/*
 * Defines one string status code constant, COMPLETED, for register transactions.
 */
namespace Axis.WPF.Common.Helpers
{
    public class RegisterTransactionStatus
    {
        public const string COMPLETED = "C";
    }
}
