/*
 * Keeps CreditCardAuthorization records through their lifecycle. An approved authorization is
 * inserted with only the last four card digits, later flagged redeemed or voided, and unresolved
 * ones can be queried. Every method except WriteAuthorizedPaymentRedeemed opens and disposes its
 * own TALLARIOEntities context.
 */
namespace AxisBusinessService.Implementation.PaywareServices
{
    using TALLARIO.DataLayer;
    using AxisBusinessService.Interfaces.PaywareServices;
    using Axis.Shared.Common.Logging;
    using VALSAVEX.Common.Infrastructure.Resources;
    using System;
    using System.ComponentModel.Composition;
    using System.Linq;

    [Export(typeof(ICreditCardProcessingBusinessService))]
    internal class CreditCardProcessingBusinessService : ICreditCardProcessingBusinessService
    {
        public void WriteAuthorizationComplete(int customerID, decimal amount, string authCode, string maskedCardNumber, string cRoutingId, int paymentTypeId)
        {
            LogManager.WriteLog(LoggingKey.Default, LogSeverityEnum.Info, "CreditCardProcessingBusinessService: Executing Method WriteAuthorizationComplete(...) " + Environment.NewLine
                + "Amount: " + amount + Environment.NewLine
                + "AuthCode: " + authCode + Environment.NewLine
                + "CRoutingId: " + cRoutingId);

            // PadLeft(4) guarantees at least four characters so Substring never gets a negative
            // index. For example, "XXXX1234" gives "1234", "12" pads to "  12" and null becomes
            // four spaces.
            maskedCardNumber = (maskedCardNumber ?? "").PadLeft(4);
            var last4CardNumber = maskedCardNumber.Substring(maskedCardNumber.Length - 4);

            // This method uses its own context and saves at once, so the authorization row is
            // committed apart from any context the caller holds.
            using (var context = new TALLARIOEntities())
            {
                var authorizationRecord = new CreditCardAuthorization
                {
                    Amount = amount,
                    AuthCode = authCode,
                    CustomerID = customerID,
                    Last4CardNumber = last4CardNumber,
                    CRoutingId = cRoutingId,
                    PaymentTypeID = paymentTypeId
                };

                HelperFunctions.SetCommonFields(authorizationRecord);

                context.CreditCardAuthorizations.Add(authorizationRecord);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Works inside the caller's context and never calls SaveChanges, so IsRedeemed is
        /// persisted only when the caller saves that context.
        /// </summary>
        public void WriteAuthorizedPaymentRedeemed(TALLARIOEntities context, string authCode, decimal amount, string cRoutingId)
        {
            LogManager.WriteLog(LoggingKey.Default, LogSeverityEnum.Info, "CreditCardProcessingBusinessService: Executing Method WriteAuthorizedPaymentRedeemed(...) " + Environment.NewLine
                 + "Amount: " + amount + Environment.NewLine
                 + "AuthCode: " + authCode + Environment.NewLine
                 + "CRoutingId: " + cRoutingId);

            // Matches on both AuthCode and CRoutingId; if several rows match, FirstOrDefault takes
            // one with no defined order.
            var authorizationRecord = context.CreditCardAuthorizations.FirstOrDefault(auth => auth.AuthCode == authCode && auth.CRoutingId == cRoutingId);

            if (authorizationRecord == null)
            {
                LogManager.WriteLog(LoggingKey.Default, LogSeverityEnum.Error, "No authorization record exists for auth code: " + authCode);
                return;
            }

            // A record found with a different amount stays unredeemed; as in the not-found case,
            // an error is logged and the method returns without throwing.
            if (authorizationRecord.Amount != amount)
            {
                LogManager.WriteLog(LoggingKey.Default, LogSeverityEnum.Error, "No authorization record exists for the amount of " + amount + ". AuthCode: " + authCode);
                return;
            }

            authorizationRecord.IsRedeemed = true;
        }

        public bool HasCreditCardsNotRedeemed()
        {
            using (var context = new TALLARIOEntities())
            {
                // Counts only rows that are neither redeemed nor voided, and excludes any whose
                // AuthCode is exactly "00000".
                return context.CreditCardAuthorizations.Any(x => !x.IsRedeemed && !x.IsVoided && x.AuthCode != "00000");
            }
        }

        public void MarkCreditCardVoided(CreditCardAuthorization selectedCreditCardDiscrepancy)
        {
            using (var context = new TALLARIOEntities())
            {
                // Only the argument's ID is used: the record is reloaded in a fresh context, and a
                // missing ID returns with no change.
                var creditCard =
                    context.CreditCardAuthorizations.FirstOrDefault(
                        x => x.CreditCardAuthorizationID == selectedCreditCardDiscrepancy.CreditCardAuthorizationID);

                if (creditCard == null)
                {
                    return;
                }

                creditCard.IsVoided = true;
                HelperFunctions.UpdateCommonFields(creditCard);
                context.SaveChanges();
            }
        }
    }
}
