namespace Axis.Shared.Common.Enums.Payware
{
    /// <summary>
    /// The Terminal result code determines the outcome of a transaction.
    /// </summary>
    public enum TerminalResultCode
    {
        /// <summary>
        /// Payware was unable to process the transaction because it's XML request was invalid. If this is returned, check
        /// the Axis log for more details about the query that was sent. This will always contain a Response value with additional
        /// details.
        /// </summary>
        IncorrectXML = -2,

        /// <summary>
        /// [Success] For an InquireTransaction function call, Success indicates generic success without providing further details about whether 
        /// the transaction was successfully authorized, settled, et cetera.
        /// </summary>
        Success = -1,

        /// <summary>
        /// [Fail] Unknown
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// [Success] The Batch has been fully settled.
        /// </summary>
        Settled = 2,

        /// <summary>
        /// [Variable] The transaction has been captured. Depending on the CardAuthorized flag, this may or may not be considered a success. Either way
        /// the token should be removed and the payment method is complete (the funds won't be transfered until settlement, but they have been reserved).
        /// </summary>
        Captured = 4,

        /// <summary>
        /// [Success] The transaction has been approved. The token should be removed and the payment method is complete.
        /// </summary>
        Approved = 5,

        /// <summary>
        /// [Fail] The transaction has been declined. The token is invalid and the inquiry is no longer valid. A new Inquire should be made, if a declined transaction is to be reused.
        /// </summary>
        Declined = 6,

        /// <summary>
        /// [Success] The transaction has been voided. The token has been invalidated and should be removed. This would happen when the command is sent with
        /// the WorkflowAction of Send and the InnerAction of Void.
        /// </summary>
        Voided = 7,

        /// <summary>
        /// [Success] The transaction has been completed. This is part of online payment methods (when the workflow was created to process online payments).
        /// </summary>
        Completed = 10,

        /// <summary>
        /// [Success] Some transactions have been settled within the batch, but not all transactions.
        /// </summary>
        PartCompleted = 16,

        /// <summary>
        /// [Success] The tip amount has been successfully modified.
        /// </summary>
        TipModified = 17,

        /// <summary>
        /// [Success] The transaction has been selected for settlement, but the batch has not been closed yet.
        /// </summary>
        SettlementScheduled = 21,

        /// <summary>
        /// [Fail] Declined by an issuer as being invalid.
        /// </summary>
        InvalidCard = 93,

        /// <summary>
        /// [Fail] 97 - declined by the issuer because of an invalid expiration date - e.g. expired accounts.
        /// </summary>
        InvalidExpiration = 97,

        /// <summary>
        /// [Fail] A reference used on a command timed out or was never connected. This is what happens when a reference ID in a recurring transaction no longer works, for instance,
        /// and occurs in the InquirySearchResults for Search.
        /// </summary>
        BadOrInvalidReference = 9963,

        /// <summary>
        /// [Fail] The amount that was requested is outside of an acceptable range, as configured in Axis. For instance, some tests
        /// are configured to always return 1010 until the amount is 10.10. For manual testing, amount values over 100.00 are treated as
        /// having an invalid amount.
        /// </summary>
        InvalidAmount = 1010,


        /// <summary>
        /// These codes have no summary; apart from the declared success values, any code not listed
        /// in SuccessTerminalResultCode is treated as a failure.
        /// </summary>
        IncorrectUser = 3100,


        InvalidRef = 3705,


        InvalidCommand = 3745,


        /// <summary>
        /// This is far above the other codes, but it still fits in the default int backing type.
        /// </summary>
        IncorrectClientId = 2029999,

        /// <summary>
        /// [Fail] EngineError 30000, This is a general error in the payment engine, that may or may not be related to the transaction. When this is used, check Axis'
        /// log for more information.
        /// </summary>
        EngineError = 30000,

        /// <summary>
        /// [Success] Approved for part of the requested amount.
        /// </summary>
        PartialApproval = 8,

        /// <summary>
        /// [Success] The PIN entered on the pad was accepted.
        /// </summary>
        ValidPin = 9,

        /// <summary>
        /// [Success] The transaction went through although the pad's keys were reported invalid.
        /// </summary>
        InvalidKeysTransaction = 11,

        /// <summary>
        /// [Fail] The voucher's amount is nearly used up.
        /// </summary>
        VoucherAmountNearlyPaid = 12,

        /// <summary>
        /// [Fail] The secondary (FDC) host reported an error; the transaction must be reset.
        /// </summary>
        FdcErrorResetTransaction = 13
    }
}
