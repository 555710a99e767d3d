/*
 * Upper-case status strings for an electronic 4473 record's disposition: NICS outcomes, dealer
 * steps and customer progress. Because they are plain strings, any stored or compared copy must
 * match their case and spacing exactly.
 */
namespace AxisConstantLibrary
{
    public static class E4473DispositionStatus
    {
        public const string New = "NEW";
        public const string NicsApproved = "NICS APPROVED";
        public const string NicsDenied = "NICS DENIED";
        public const string NicsPending = "NICS PENDING";
        public const string DealerDenied = "DEALER DENIED";
        public const string DealerApproved = "DEALER APPROVED";
        public const string DealerUpdating = "DEALER UPDATING";
        public const string DealerCompleted = "DEALER COMPLETED";
        public const string CustomerCompleted = "CUSTOMER COMPLETED";
        public const string CustomerStarted = "CUSTOMER STARTED";
    }
}
