using System;
using System.Collections.Generic;
using System.Linq;

using AxisBaseDataService.Interfaces;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.MembershipServices
{
    /// <summary>
    /// Data service contract of MembershipDataService: memberships/members/incentives by id/DataSyncKey, family.
    /// </summary>
    public interface IMembershipDataService : IDataService, IDataServiceInitialize
    {
        MembershipIncentiveAttributeDescriptor GetMembershipIncentiveAttributeDescriptorById(int membershipIncentiveAttributeDescriptorId);

        MembershipIncentiveAttributeDescriptor GetMembershipIncentiveAttributeDescriptorByDataSyncKey(Guid membershipIncentiveAttributeDescriptorDataSyncKey);

        MembershipIncentiveProduct GetMembershipIncentiveProductById(int membershipIncentiveProductId);

        MembershipIncentiveProduct GetMembershipIncentiveProductByDataSyncKey(Guid membershipIncentiveProductDataSyncKey);

        MembershipIncentive GetMembershipIncentiveById(int membershipIncentiveId);

        MembershipIncentive GetMembershipIncentiveByDataSyncKey(Guid membershipIncentiveDataSyncKey);

        MembershipMember GetMembershipMemberByDataSyncKey(Guid membershipMemberDataSyncKey);

        Membership GetMembershipByDataSyncKey(Guid membershipDataSyncKey);

        /// <summary>
        ///     This method gets the first Membership record for the given customerId.
        /// </summary>
        /// <param name="customerId">The customer's unique internal identifier.</param>
        /// <returns>The first matching Membership record.</returns>
        Membership GetMembershipForCustomer(long customerId);

        /// <summary>
        ///     This method gets all Membership records for the given customerId.
        /// </summary>
        /// <param name="customerId">The customer's unique internal identifier.</param>
        /// <returns>A List of matching Memberships.</returns>
        IList<Membership> GetMembershipsForCustomer(long customerId);

        /// <summary>
        ///     This method will retrieve from MembershipCustomers table for the membershipMemberID passed.
        /// </summary>
        /// <param name="membershipMemberID">Membership Member ID.</param>
        /// <returns>Matching Membership Member.</returns>
        MembershipMember GetMembershipMember(int membershipMemberID);

        /// <summary>
        ///     This method will retrieve from MembershipCustomers table for the membershipMemberID passed.
        /// </summary>
        /// <param name="context">The context used for lookup.</param>
        /// <param name="membershipMemberID">Membership Member ID.</param>
        /// <returns>Matching Membership Member.</returns>
        MembershipMember GetMembershipMember(TALLARIOEntities context, int membershipMemberID);

        /// <summary>
        ///     This method will retrieve from MembershipCustomers table for the membershipMemberID passed.
        /// </summary>
        /// <param name="context">The context used for lookup.</param>
        /// <param name="membershipMemberID">Membership Member ID.</param>
        /// <returns>Matching Membership Member.</returns>
        MembershipMember GetAnyMembershipMember(TALLARIOEntities context, int membershipMemberID);

        /// <summary>
        /// This method will retrieve from MembershipCustomers table for the given CustomerID.
        /// </summary>
        /// <param name="customerID">Customer ID.</param>
        /// <returns>Matching Membership Member.</returns>
        IList<MembershipMember> GetCustomerMemberships(int customerID);

        /// <summary>
        ///     This method will retrieve from MembershipCustomers table for the primaryMemberID passed.
        /// </summary>
        /// <param name="context">The context to perform the lookup on.</param>
        /// <param name="primaryMemberID">ID of the primary member in the family.</param>
        /// <returns>Matching Membership Member.</returns>
        IQueryable<MembershipMember> GetFamilyMemberships(TALLARIOEntities context, int primaryMemberID);
    }
}
