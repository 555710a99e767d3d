using AxisCommonModel.Payware;
using AxisCommonModel.Payware.RequestObjects;

namespace AxisBusinessService.Interfaces.PaywareServices
{
    /// <summary>
    /// Pushes recurring-billing customers and contracts to the payment gateway.
    /// </summary>
    public interface IPaywareBusinessService
    {
        bool PushDataToPayware(int membershipMemberRecurringId, string decryptedAccountNumber, PaywareAddOnCommandType paywareAddOnCommandType);

        AdminRequest GetPaywareCustomerInfoFromMembershipMemberRecurringId(int membershipMemberRecurringId, PaywareAddOnCommandType commandType);
    }
}
