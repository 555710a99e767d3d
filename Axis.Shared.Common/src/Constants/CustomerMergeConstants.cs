/*
 * Limits for a customer merge, each paired with the error text for breaking it: one primary
 * customer, and one customer with a recurring membership.
 */
namespace Axis.Shared.Common.Constants
{
    public class CustomerMergeConstants
    {
        public const int CustomerMergePrimaryCustomerCount = 1;

        public const int CustomerMergeRecurringMembershipCount = 1;

        public const string RecurringMembershipError = "Too many customers with recurring memberships";

        public const string CustomerMergePrimaryError = "Only 1 customer can be selected as primary";
    }
}
