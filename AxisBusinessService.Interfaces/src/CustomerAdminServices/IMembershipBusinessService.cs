using System;
using System.Collections.ObjectModel;
using AxisBusinessService.Model.Customer;
using AxisBusinessService.Model.Membership;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.CustomerAdminServices
{
    /// <summary>
    /// Renewal, expiry and removal of customers' memberships.
    /// </summary>
    public interface IMembershipBusinessService
    {
        /// <summary>
        /// Sets a customer's membership to inactive
        /// </summary>
        void InactivateMembership(int membershipMemberId);

        void ReActivateMembershipWithFamilyMembers(TALLARIOEntities context, int membershipMemberId);

        void UpdateExpiration(int membershipMemberId, DateTime expiration);

        MembershipMember RenewMembership(int membershipMemberId);

        /// <summary>
        /// Finds any MembershipStat records associated with oldMembershipMemberId and updates them to point to newMembershipMemberId.
        /// </summary>
        void UpdateMembershipStatMembershipMember(TALLARIOEntities context, int oldMembershipMemberId, int newMembershipMemberId);

        /// <summary>
        /// Renews membership given MembershipMemberId and returns a new MembershipMember object for the new membership.
        /// Will also renew any other family members, setting their new MembershipMember.PrimaryMemberId to the new memberships id.
        /// </summary>
        MembershipMember RenewMembership(TALLARIOEntities context, int membershipMemberId);

        Membership GetMembership(int membershipId);

        MembershipMember GetMembershipMember(int membershipMemberId);

        MembershipMember GetCustomerMembership(int customerId, int membershipId);

        bool HasPaymentsPastDue(int customerId, int membershipMemberId);

        bool HasFamilyMembers(int membershipMemberId);

        bool DeleteMembershipMember(int membershipMemberId);

        Membership GetMembershipWithStatsAndProduct(int membershipMemberId);

        MembershipMember GetMembershipForCustomer(int customerId, string membershipName, DateTime? expiration = null);

        Product GetMembershipProduct(int membershipId);

        ObservableCollection<CustomerMembershipsModel> GetCustomerMemberships(int customerId);

        ObservableCollection<ListMembershipPaymentsModel> GetMembershipPaymentApprovals(DateTime startDate, DateTime endDate);
    }
}
