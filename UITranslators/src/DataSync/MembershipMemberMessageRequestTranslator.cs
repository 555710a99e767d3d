using TALLARIO.DataLayer;
using UIModels.DataSync;

namespace UITranslators.DataSync
{
    /// <summary>
    /// Builds the membership member sync request from a membership member record; the member, its
    /// membership, customer, primary member and previous membership are identified by their sync
    /// keys.
    /// </summary>
    public static class MembershipMemberMessageRequestTranslator
    {
        /// <summary>
        /// A null member gives a null request. The primary member and previous membership are null
        /// when the member has none.
        /// </summary>
        public static MembershipMemberMessageRequest ToRequestModel(this MembershipMember membershipMember)
        {
            if (membershipMember == null) return null;

            return new MembershipMemberMessageRequest
            {
                MembershipMemberId = membershipMember.DataSyncKey,
                MembershipId = membershipMember.Membership.DataSyncKey,
                CustomerId = membershipMember.Customer.DataSyncKey,
                StartDate = membershipMember.StartDate,
                Expiration = membershipMember.Expiration,
                PrimaryMemberId = membershipMember.MembershipMember2?.DataSyncKey,
                DeclinedPaymentSuspension = membershipMember.DeclinedPaymentSuspension,
                SuspensionStartDate = membershipMember.SuspensionStartDate,
                SuspensionEndDate = membershipMember.SuspensionEndDate,
                PreviousMembershipMemberId = membershipMember.PreviousMembership?.DataSyncKey,
                OriginatingStoreId = membershipMember.OriginatingStoreId,
                Active = membershipMember.Active
            };
        }
    }
}
