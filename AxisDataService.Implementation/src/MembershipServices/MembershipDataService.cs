#region

using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisDataService.Interfaces.MembershipServices;

#endregion

namespace AxisDataService.Implementation.MembershipServices
{
    /// <summary>
    /// NonShared gives each importer its own instance, so no lookup state is shared between
    /// consumers.
    /// </summary>
    [Export(typeof (IMembershipDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class MembershipDataService : DataServiceBase, IMembershipDataService
    {
        public MembershipIncentiveAttributeDescriptor GetMembershipIncentiveAttributeDescriptorById(int membershipIncentiveAttributeDescriptorId)
        {
            // Returns null when no descriptor has this id.
            return
                DataAccessService.All<MembershipIncentiveAttributeDescriptor>()
                    .FirstOrDefault(d => d.MembershipIncentiveAttributeDescriptorID == membershipIncentiveAttributeDescriptorId);
        }

        public MembershipIncentiveAttributeDescriptor GetMembershipIncentiveAttributeDescriptorByDataSyncKey(Guid membershipIncentiveAttributeDescriptorDataSyncKey)
        {
            // Returns null when no descriptor has this sync key.
            return DataAccessService.All<MembershipIncentiveAttributeDescriptor>().FirstOrDefault(d => d.DataSyncKey == membershipIncentiveAttributeDescriptorDataSyncKey);
        }

        public MembershipIncentiveProduct GetMembershipIncentiveProductById(int membershipIncentiveProductId)
        {
            return
                DataAccessService.All<MembershipIncentiveProduct>()
                    .FirstOrDefault(d => d.MembershipIncentiveProductID == membershipIncentiveProductId);
        }

        public MembershipIncentiveProduct GetMembershipIncentiveProductByDataSyncKey(Guid membershipIncentiveProductDataSyncKey)
        {
            return DataAccessService.All<MembershipIncentiveProduct>().FirstOrDefault(d => d.DataSyncKey == membershipIncentiveProductDataSyncKey);
        }

        public MembershipIncentive GetMembershipIncentiveById(int membershipIncentiveId)
        {
            return DataAccessService.All<MembershipIncentive>().FirstOrDefault(d => d.MembershipIncentiveID == membershipIncentiveId);
        }

        public MembershipIncentive GetMembershipIncentiveByDataSyncKey(Guid membershipIncentiveDataSyncKey)
        {
            return DataAccessService.All<MembershipIncentive>().FirstOrDefault(d => d.DataSyncKey == membershipIncentiveDataSyncKey);
        }

        public MembershipMember GetMembershipMemberByDataSyncKey(Guid membershipMemberDataSyncKey)
        {
            // Returns the member whether active or not; null when not found.
            return DataAccessService.All<MembershipMember>().FirstOrDefault(d => d.DataSyncKey == membershipMemberDataSyncKey);
        }

        public Membership GetMembershipByDataSyncKey(Guid membershipDataSyncKey)
        {
            // Returns null when no membership has this sync key.
            return DataAccessService.All<Membership>().FirstOrDefault(d => d.DataSyncKey == membershipDataSyncKey);
        }

        /// <summary>
        ///     This method gets the first Membership record for the given customerId.
        /// </summary>
        /// <param name="customerId">The customer's unique internal identifier.</param>
        /// <returns>The first matching Membership record.</returns>
        public Membership GetMembershipForCustomer(long customerId)
        {
            // Only active member records count. If a customer has several, which one is first is
            // not fixed, since no ordering is applied.
            MembershipMember member =
                DataAccessService.All<MembershipMember>()
                    .FirstOrDefault(m => m.CustomerID == customerId && m.Active);

            if (member == null)
            {
                return null;
            }
            // May still be null if the member record has no Membership loaded or linked.
            return member.Membership;
        }

        /// <summary>
        ///     This method gets all Membership records for the given customerId.
        /// </summary>
        /// <param name="customerId">The customer's unique internal identifier.</param>
        /// <returns>A List of matching Memberships.</returns>
        public IList<Membership> GetMembershipsForCustomer(long customerId)
        {
            // One entry per active member record, so the same Membership can appear more than once
            // if the customer holds several member records in it. Empty list, never null, when
            // none match.
            return
                DataAccessService.All<MembershipMember>()
                    .Where(m => m.CustomerID == customerId && m.Active)
                    .Select(m => m.Membership)
                    .ToList();
        }

        /// <summary>
        ///     This method will retrieve from MembershipCustomers table for the membershipMemberID passed.
        /// </summary>
        /// <param name="membershipMemberID">Membership Member ID.</param>
        /// <returns>Matching Membership Member.</returns>
        public MembershipMember GetMembershipMember(int membershipMemberID)
        {
            // The context is disposed on return, so lazy navigation properties on the returned
            // member cannot be loaded afterwards; use the overload taking a context when related
            // data is needed.
            using (var context = new TALLARIOEntities())
                return GetMembershipMember(context, membershipMemberID);
        }

        /// <summary>
        ///     This method will retrieve from MembershipCustomers table for the membershipMemberID passed.
        /// </summary>
        /// <param name="context">The context used for lookup.</param>
        /// <param name="membershipMemberID">Membership Member ID.</param>
        /// <returns>Matching Membership Member.</returns>
        public MembershipMember GetMembershipMember(TALLARIOEntities context, int membershipMemberID)
        {
            // Inactive members yield null here, the same as an id that does not exist; use
            // GetAnyMembershipMember to find inactive ones.
            return context.MembershipMembers.FirstOrDefault(
                membership => membership.MembershipMemberID == membershipMemberID && membership.Active);
        }

        /// <summary>
        ///     This method will retrieve from MembershipCustomers table for the membershipMemberID passed.
        /// </summary>
        /// <param name="context">The context used for lookup.</param>
        /// <param name="membershipMemberID">Membership Member ID.</param>
        /// <returns>Matching Membership Member.</returns>
        public MembershipMember GetAnyMembershipMember(TALLARIOEntities context, int membershipMemberID)
        {
            // Unlike GetMembershipMember, this ignores the Active flag.
            return context.MembershipMembers.FirstOrDefault(
                membership => membership.MembershipMemberID == membershipMemberID);
        }

        /// <summary>
        /// This method will retrieve from MembershipCustomers table for the given CustomerID.
        /// </summary>
        /// <param name="customerID">Customer ID.</param>
        /// <returns>Matching Membership Member.</returns>
        public IList<MembershipMember> GetCustomerMemberships(int customerID)
        {
            // Results are materialized with ToList before the context is disposed; inactive
            // members are included, unlike GetMembershipsForCustomer.
            using (var context = new TALLARIOEntities())
                return context.MembershipMembers.Where(
                membership => membership.CustomerID == customerID).ToList();
        }

        /// <summary>
        ///     This method will retrieve from MembershipCustomers table for the primaryMemberID passed.
        /// </summary>
        /// <param name="context">The context to perform the lookup on.</param>
        /// <param name="primaryMemberID">ID of the primary member in the family.</param>
        /// <returns>Matching Membership Member.</returns>
        public IQueryable<MembershipMember> GetFamilyMemberships(TALLARIOEntities context, int primaryMemberID)
        {
            // Returns an unexecuted query bound to the caller's context; it must be enumerated
            // before that context is disposed. The primary member itself is included only if its
            // own PrimaryMemberID equals primaryMemberID.
            return context.MembershipMembers.Where(
                membership => membership.PrimaryMemberID == primaryMemberID);
        }
    }
}
