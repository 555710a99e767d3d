namespace Axis.Shared.Common.Enums
{
    /// <summary>
    /// The reserved email template ID.
    /// </summary>
    /// <remarks>The order of the reserved email templates is important, since all of these templates
    /// come with the system. However, no emails can be sent using any of these email templates since we don't
    /// have message IDs to fill the template log.</remarks>
    public enum ReservedEmailTemplateID
    {
        /// <summary>
        /// No explicit values are set, so these IDs are positional starting at 0. Inserting or
        /// reordering a member shifts every later ID; new templates must be added at the end.
        /// </summary>
        WorkOrderComplete,
        MembershipExpiration,
        RangeReservation,
        MembershipPaymentDecline,
        ClassReservationReminder,
        SpecialOrderReceived,
        GunsmithWorkOrderComplete,
        CustomerBirthday,
        SalesOrderProcessed,
        WaitingPeriodPreCompletedEmail,
        WaitingPeriodPostCompletedEmail,

        // Names the e-mail services use for the templates above.
        Gunsmith = GunsmithWorkOrderComplete,
        MembershipDeclined = MembershipPaymentDecline,
        WaitingPeriodPreCompletion = WaitingPeriodPreCompletedEmail,
        NFAExpired = WaitingPeriodPreCompletedEmail,
        WaitingPeriodOver = WaitingPeriodPostCompletedEmail
    }
}
