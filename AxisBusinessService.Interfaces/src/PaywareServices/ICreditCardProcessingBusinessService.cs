/*
 * Declares the bookkeeping for card authorizations: recording a completed authorization, marking
 * one redeemed by auth code and amount, checking for unredeemed ones, and voiding one.
 */
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.PaywareServices
{
    /// <summary>
    /// Records card authorizations, their redemption and voids.
    /// </summary>
    public interface ICreditCardProcessingBusinessService
    {
        void WriteAuthorizationComplete(int customerID, decimal amount, string authCode, string maskedCardNumber, string cRoutingId, int paymentTypeId);

        /// <summary>
        /// Unlike the other members, this one takes a TALLARIOEntities context from the caller.
        /// </summary>
        void WriteAuthorizedPaymentRedeemed(TALLARIOEntities context, string authCode, decimal amount, string cRoutingId);

        bool HasCreditCardsNotRedeemed();

        void MarkCreditCardVoided(CreditCardAuthorization selectedCreditCardDiscrepancy);
    }
}
