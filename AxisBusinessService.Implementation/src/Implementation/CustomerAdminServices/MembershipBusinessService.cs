/*
 * Manages customer memberships against `TALLARIOEntities`: inactivating, reactivating, renewing
 * and soft-deleting members, and queries for single members, products, summaries and payment
 * approvals. Methods that take only ids create, save and dispose their own context. The overloads
 * that take a context work on the caller's context. Of these, `RenewMembership(context, id)` never
 * saves, so a caller must call `SaveChanges`. The public `RenewMembership(id)` overload does that.
 * `_companyStoreSettings` scopes several queries to one company and store, and `_dataService`
 * loads members inside whichever context is in use.
 */
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using AxisBusinessService.Interfaces.CustomerAdminServices;
using AxisDataService.Interfaces.MembershipServices;
using VALSAVEX.Common.Infrastructure.Resources;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using FenveNor.Services.Core.Configuration;
using AxisBusinessService.Model.Customer;
using AxisBusinessService.Model.Membership;
using Axis.Shared.Common.Helpers;
using System.Transactions;
using Microsoft.Practices.ServiceLocation;
using UIRequestProcessorService.Interfaces.DataSync;
using UITranslators.DataSync;

namespace AxisBusinessService.Implementation.CustomerAdminServices
{
    /// <summary>
    /// Exported through MEF as `IMembershipBusinessService`, so both dependencies are supplied by
    /// the container through the importing constructor.
    /// </summary>
    [Export(typeof(IMembershipBusinessService))]
    public class MembershipBusinessService : IMembershipBusinessService
    {
        /// <summary>
        /// Supplies the `CompanyId` and `StoreId` that filter `GetMembershipMember`,
        /// `DeleteMembershipMember`, `GetCustomerMemberships` and `GetMembershipPaymentApprovals`.
        /// `GetCustomerMembership`, `HasPaymentsPastDue` and `HasFamilyMembers` are not filtered by
        /// them.
        /// </summary>
        private readonly ICompanyStoreSettings _companyStoreSettings;
        /// <summary>
        /// Loads members and family memberships inside the context it is given, so the returned
        /// entities are tracked by that context and changes to them are saved with it.
        /// </summary>
        private readonly IMembershipDataService _dataService;

        [ImportingConstructor]
        public MembershipBusinessService(ICompanyStoreSettings companyStoreSettings, IMembershipDataService dataService)
        {
            _companyStoreSettings = companyStoreSettings;
            _dataService = dataService;
        }

        /// <summary>
        /// Sets a customer's membership to inactive
        /// </summary>
        /// <param name="membershipMemberId"></param>
        public void InactivateMembership(int membershipMemberId)
        {
            // The member is loaded and saved through the same context, so change tracking picks up
            // `Active = false`. An unknown id is a silent no-op.
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                MembershipMember membershipMember = _dataService.GetMembershipMember(context, membershipMemberId);
                if (membershipMember == null) return;
                membershipMember.Active = false;
                context.SaveChanges();
            }
        }

        /// <summary>
        /// The caller owns the context, yet this method calls `SaveChanges` itself, so any other
        /// changes pending on that context are saved at the same time. It looks the member up with
        /// `GetAnyMembershipMember`, not `GetMembershipMember`.
        /// </summary>
        public void ReActivateMembershipWithFamilyMembers(TALLARIOEntities context, int membershipMemberId)
        {
            MembershipMember membershipMember = _dataService.GetAnyMembershipMember(context, membershipMemberId);
            if (membershipMember == null) return;
            membershipMember.Active = true;
            // The family memberships are materialized with `ToList` before the loop sets each one
            // active.
            List<MembershipMember> familyMemberMemberships = _dataService.GetFamilyMemberships(context, membershipMemberId).ToList();
            foreach (MembershipMember membership in familyMemberMemberships)
            {
                membership.Active = true;
            }
            context.SaveChanges();
        }

        /// <summary>
        /// Writes the given expiration exactly as passed, with no check against the start date or
        /// the current expiration. An unknown id does nothing.
        /// </summary>
        public void UpdateExpiration(int membershipMemberId, DateTime expiration)
        {
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                MembershipMember membershipMember = _dataService.GetMembershipMember(context, membershipMemberId);
                if (membershipMember == null) return;
                membershipMember.Expiration = expiration;
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Wraps the context-taking overload in its own context and saves the staged renewal. When
        /// no renewal happens it returns null and nothing has been changed.
        /// </summary>
        public MembershipMember RenewMembership(int membershipMemberId)
        {
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                var result = RenewMembership(context, membershipMemberId);
                context.SaveChanges();
                return result;
            }
        }

        /// <summary>
        /// Finds any MembershipStat records associated with oldMembershipMemberId and updates them to point to newMembershipMemberId.
        /// </summary>
        /// <param name="context">DbContext for our TALLARIO</param>
        /// <param name="oldMembershipMemberId">MembershipMemberId of the previous membership</param>
        /// <param name="newMembershipMemberId">MembershipMemberId of the new membership</param>
        public void UpdateMembershipStatMembershipMember(TALLARIOEntities context, int oldMembershipMemberId, int newMembershipMemberId)
        {
            // Only active stats are moved to the new member id. The query is materialized before
            // the loop modifies the rows.
            foreach (var stat in context.MembershipStats.Where(x => x.MembershipMemberID == oldMembershipMemberId && x.Active).ToList())
            {
                stat.MembershipMemberID = newMembershipMemberId;
                stat.UpdateCommonFields();
            }
            // Saves at once on the caller's context, including anything else pending there.
            context.SaveChanges();
        }

        /// <summary>
        /// Renews membership given MembershipMemberId and returns a new MembershipMember object for the new membership.
        /// Will also renew any other family members, setting their new MembershipMember.PrimaryMemberId to the new memberships id.
        /// WARNING: We should be careful about renewing family members.  The owners of a membership will gladly renew the family members.
        /// </summary>
        /// <param name="membershipMemberId">The id of the old MembershipMember</param>
        /// <returns></returns>
        public MembershipMember RenewMembership(TALLARIOEntities context, int membershipMemberId)
        {
            // Each guard below returns null without touching the context, so a null result means
            // nothing has been staged.
            MembershipMember currentMembership = _dataService.GetMembershipMember(context, membershipMemberId);
            if (currentMembership == null) return null;

            // Only a record with no length and a `MaxValue` expiration is refused here. A record
            // with no length but a finite expiration passes, and `CreateRenewalRecord` then gives
            // it a `MaxValue` expiration.
            if ((currentMembership.Membership.MembershipLength == null) && (currentMembership.Expiration == DateTime.MaxValue))
                return null; //membership cannot be renewed, possibly a lifetime membership
            // Both the membership definition and this member record must be active.
            if (!currentMembership.Membership.Active || !currentMembership.Active) return null; //would not make much sense to renew a membership that no longer exists
            // A member is refused when it is suspended itself, or when it is a family member
            // (`PrimaryMemberID` is set) whose parent is suspended.
            if ((currentMembership.IsSuspended) || ((currentMembership.PrimaryMemberID != null) && (currentMembership.IsParentSuspended))) return null; //suspended members cannot be renewed - yet

            //childRenw 105928 At this point it Should be guaranteed that we are renewing the primary membership member, no matter what record we started from.
            MembershipMember primaryMembership = currentMembership.MembershipMember2 ?? currentMembership;

            //Attach the customer
            Customer renewingCustomer = context.Customers.First(c => c.CustomerID == primaryMembership.CustomerID);

            // `CreateRenewalRecord` also sets `Active = false` on the old primary record, so the
            // old record is deactivated and the new one is added in the same save.
            MembershipMember newPrimaryMembership = CreateRenewalRecord(primaryMembership);
            newPrimaryMembership.CustomerID = renewingCustomer.CustomerID;
            //this needs to be here or passed to the method in order for stores to track which store did the renewal
            HelperFunctions.SetCommonFields(newPrimaryMembership);

            // The new record is only staged here. It is written when the caller saves the context.
            context.MembershipMembers.Add(newPrimaryMembership);

            // Only the first active stat of the old primary is copied to the new record; the old
            // stat row is not changed here.
            MembershipStat currentMbrStat = context.MembershipStats.FirstOrDefault(ms => ms.Active && ms.MembershipMemberID == primaryMembership.MembershipMemberID);
            if (currentMbrStat != null)
            {
                // The due date is the day after the old expiration when that date is still ahead.
                // For example, an expiration ten days away gives a due date eleven days away,
                // while an expiration already passed gives tomorrow.
                MembershipStat mbrStat = new MembershipStat
                {
                    RecurringStart = currentMbrStat.RecurringStart,
                    LastPayment = currentMbrStat.LastPayment,
                    DueDate = primaryMembership.Expiration > DateTime.Today.Date ? primaryMembership.Expiration.AddDays(1) : DateTime.Today.AddDays(1),
                    Payment = currentMbrStat.Payment,
                    MembershipID = currentMbrStat.MembershipID,
                    CustomerID = currentMbrStat.CustomerID,
                    MembershipMember = newPrimaryMembership,
                    Active = true
                };
                mbrStat.SetCommonFields();
                context.MembershipStats.Add(mbrStat);
            }

            // The active recurring-payment record is moved onto the new membership rather than
            // copied, so billing follows the renewed record.
            MembershipMemberRecurring mbrRecurring = context.MembershipMemberRecurrings.FirstOrDefault(mmr => mmr.Active && mmr.MembershipMemberID == primaryMembership.MembershipMemberID);
            if (mbrRecurring != null)
            {
                mbrRecurring.MembershipMember = newPrimaryMembership;
            }

            // Every record in the old primary's `MembershipMember1` collection is renewed, without
            // any active check. Because `CreateRenewalRecord` copies `Active` before clearing it,
            // an inactive child gets an inactive renewal.
            foreach (MembershipMember currMM in primaryMembership.MembershipMember1)
            {
                // `First` throws when the child's customer row does not exist, which aborts the
                // renewal before anything is saved.
                Customer renewingChildCustomer = context.Customers.First(c => c.CustomerID == currMM.CustomerID);
                MembershipMember newChildMembership = CreateRenewalRecord(currMM);
                newChildMembership.CustomerID = renewingChildCustomer.CustomerID;
                //this needs to be here or passed to the method in order for stores to track which store did the renewal
                HelperFunctions.SetCommonFields(newChildMembership);
                // Adding the child to the new primary's collection links it to the new primary, so
                // the saved child records point at the new membership.
                newPrimaryMembership.MembershipMember1.Add(newChildMembership);
                context.MembershipMembers.Add(newChildMembership);
            }

            // The returned record and its children are not yet saved, so any values the database
            // assigns on insert are not set until the caller saves.
            return newPrimaryMembership;
        }

        public Membership GetMembership(int membershipId)
        {
            using(var context = new TALLARIOEntities())
            {
                // `Product` is eager-loaded because the context is disposed before the caller can
                // use the navigation property.
                return context.Memberships.Include("Product").FirstOrDefault(membership => membership.MembershipID == membershipId);
            }
        }

        public MembershipMember GetMembershipMember(int membershipMemberId)
        {
            using (var context = new TALLARIOEntities())
            {
                // Only active members of the configured company and store are found; any other id
                // gives null.
                return context.MembershipMembers.CompAndStore(_companyStoreSettings.CompanyId, _companyStoreSettings.StoreId).FirstOrDefault(membership => membership.MembershipMemberID == membershipMemberId && membership.Active);
            }
        }

        public MembershipMember GetCustomerMembership(int customerId, int membershipId)
        {
            using (var context = new TALLARIOEntities())
            {
                // When several active rows match, the first one found is returned, with no
                // ordering.
                return context.MembershipMembers.FirstOrDefault(membership => membership.CustomerID == customerId &&
                                                                              membership.MembershipID == membershipId && membership.Active);
            }
        }

        public bool HasPaymentsPastDue(int customerId, int membershipMemberId)
        {
            using (var context = new TALLARIOEntities())
            {
                // A stat counts as past due when its last payment is earlier than its due date and
                // that due date has passed. For example, a due date a week ago with a last payment
                // a month ago gives true.
                return context.MembershipStats.Any(
                    x =>
                        x.LastPayment < x.DueDate && x.DueDate < DateTime.Now && x.Active && x.CustomerID == customerId &&
                        x.MembershipMemberID == membershipMemberId);
            }
        }

        public bool HasFamilyMembers(int membershipMemberId)
        {
            using (var context = new TALLARIOEntities())
            {
                // Only active family members that point at this id as their primary are counted.
                return context.MembershipMembers.Any(mm => mm.PrimaryMemberID == membershipMemberId && mm.Active);
            }
        }

        public bool DeleteMembershipMember(int membershipMemberId)
        {
            using (var context = new TALLARIOEntities())
            {
                // Returns false when no active member of the configured company and store has this
                // id. Otherwise the delete is a soft delete that only clears flags and trims
                // dates.
                MembershipMember mbrMbr = context.MembershipMembers.Active().CompAndStore(_companyStoreSettings.CompanyId, _companyStoreSettings.StoreId)
                    .FirstOrDefault(m => m.MembershipMemberID == membershipMemberId);
                if (mbrMbr == null) return false;
                // All family members in the collection are deactivated, including ones already
                // inactive, and the list is copied before the loop modifies them.
                foreach (MembershipMember mm in mbrMbr.MembershipMember1.ToList())
                {
                    mm.Active = false;
                }
                // Only active stats that belong to the configured company and store are
                // deactivated.
                foreach (MembershipStat ms in mbrMbr.MembershipStats.Where(m => m.CompanyID == _companyStoreSettings.CompanyId && m.StoreID == _companyStoreSettings.StoreId && m.Active).ToList())
                {
                    ms.Active = false;
                }
                if (mbrMbr.Membership.IsRecurring)
                {
                    // Only the first matching recurring record is deactivated, and only when the
                    // membership definition is recurring.
                    MembershipMemberRecurring mbrRecurr = mbrMbr.MembershipMemberRecurrings.FirstOrDefault(m => m.CompanyID == _companyStoreSettings.CompanyId && m.StoreID == _companyStoreSettings.StoreId && m.Active);
                    if (mbrRecurr != null)
                        mbrRecurr.Active = false;
                }
                // A future expiration is cut back to today. For example, an expiration a month
                // away becomes today, while a past expiration is kept as it is.
                if (mbrMbr.Expiration > DateTime.Today.Date)
                    mbrMbr.Expiration = DateTime.Today.Date;
                mbrMbr.Active = false;

                // The save and the data-sync call share one transaction scope. If the sync call
                // throws, `Complete` is never reached and disposing the scope rolls the save back.
                using (TransactionScope ts = new TransactionScope())
                {
                    context.SaveChanges();
                    var dataSyncRequestProcessor =
                        ServiceLocator.Current.GetInstance<IMembershipMemberDataSyncRequestProcessor>();

                    // The message is built from the entity after its changes have been saved.
                    dataSyncRequestProcessor.SendMembershipMemberMessage(
                        MembershipMemberMessageRequestTranslator.ToRequestModel(mbrMbr));

                    ts.Complete();

                    return true;
                }
            }
        }



        public Membership GetMembershipWithStatsAndProduct(int membershipMemberId)
        {
            using (var context = new TALLARIOEntities())
            {
                // `Product` is loaded again below with a separate query, so it is set before the
                // context is disposed. An unknown member id gives null.
                Membership membership =
                    context.MembershipMembers.Include("Membership.MembershipStat")
                        .Include("Product")
                        .Where(n => n.MembershipMemberID == membershipMemberId)
                        .Select(n => n.Membership)
                        .FirstOrDefault();
                if (membership != null)
                {
                    membership.Product =
                        context.Products.FirstOrDefault(p => p.ProductID == membership.ProductID);
                }
                return membership;
            }
        }

        public MembershipMember GetMembershipForCustomer(int customerId, string membershipName, DateTime? expiration = null)
        {
            using (var context = new TALLARIOEntities())
            {
                // A null `expiration` matches any date; otherwise only an exact match is returned.
                // Results are not scoped to the configured company or store.
                return
                    context.MembershipMembers.FirstOrDefault(
                        member =>
                            member.Active && member.CustomerID == customerId &&
                            member.Membership.MembershipName == membershipName &&
                            (expiration == null || member.Expiration == expiration));
            }
        }

        public Product GetMembershipProduct(int membershipId)
        {
            using (var context = new TALLARIOEntities())
            {
                // Returns null when no membership has this id.
                return context.Memberships.Where(membership => membership.MembershipID == membershipId).Select(membership => membership.Product).FirstOrDefault();
            }
        }

        /// <summary>
        /// Renews the membership and sets the new memberships expiration and start date.
        /// The currentMembership will be set to Active = false
        /// The new membership starts today. If the membership hasn't expired, the new expiration is counted from the expiration of the current membership,
        /// otherwise it is counted from today. Memberships without a length never expire.
        /// </summary>
        /// <param name="currentMembership"></param>
        /// <returns></returns>

        private MembershipMember CreateRenewalRecord(MembershipMember currentMembership)
        {
            // For a 12-month membership expiring a month from now, the new expiration is 13 months
            // from today (12 months after the current expiration). If the membership expired last
            // week, it is 12 months from today. With no length, the new record never expires
            // (`MaxValue`).
            DateTime newExpiration = currentMembership.Expiration < DateTime.Today
                ? (currentMembership.Membership.MembershipLength == null? DateTime.MaxValue : DateTime.Today.AddMonths(currentMembership.Membership.MembershipLength ?? 0))
                : (currentMembership.Membership.MembershipLength == null?DateTime.MaxValue : currentMembership.Expiration.AddMonths(currentMembership.Membership.MembershipLength ?? 0));
            // Company and store are copied from the old record, not from the settings. The
            // suspension fields carry over, and `PreviousMembership` links the new record back to
            // the one it replaces.
            var newMembership = new MembershipMember
            {
                //we need to save the info about the store which created this record
                CompanyID = currentMembership.CompanyID,
                StoreID = currentMembership.StoreID,
                MembershipID = currentMembership.MembershipID,
                CustomerID = currentMembership.CustomerID,
                StartDate = DateTime.Today.Date,
                Expiration = newExpiration,
                Active = currentMembership.Active,
                DeclinedPaymentSuspension = currentMembership.DeclinedPaymentSuspension,
                SuspensionStartDate = currentMembership.SuspensionStartDate,
                SuspensionEndDate = currentMembership.SuspensionEndDate,
                PreviousMembership = currentMembership,
                OriginatingStoreId = currentMembership.OriginatingStoreId
            };
            // This side effect deactivates the passed record, and the change is saved with
            // whatever context tracks that record.
            currentMembership.Active = false;
            return newMembership;
        }

        public ObservableCollection<CustomerMembershipsModel> GetCustomerMemberships(int customerId)
        {
            using (var context = new TALLARIOEntities())
            {

                // `AsEnumerable` switches to in-memory evaluation, so the computed fields read
                // navigation properties while the context is still open. A suspension caused by a
                // declined payment, on the member or its primary, is reported as a missed payment
                // rather than as suspended. `AmtDue` sums the payments of active stats due today
                // or earlier and is 0 when there are none.
                var memberships = (from mm in context.MembershipMembers
                                   where
                                       mm.CompanyID == _companyStoreSettings.CompanyId && mm.StoreID == _companyStoreSettings.StoreId &&
                                       mm.Active && mm.CustomerID == customerId
                                   select new { membershipMember = mm })
                    .AsEnumerable().
                                  Select(x => new CustomerMembershipsModel
                                  {
                                      IsSuspended = x.membershipMember.IsSuspended && !x.membershipMember.DeclinedPaymentSuspension,
                                      HasMissedPayment = x.membershipMember.IsSuspended && (x.membershipMember.DeclinedPaymentSuspension || (x.membershipMember.MembershipMember2 != null && x.membershipMember.MembershipMember2.DeclinedPaymentSuspension)),
                                      MembershipId = x.membershipMember.MembershipID,
                                      MembershipMemberId = x.membershipMember.MembershipMemberID,
                                      PrimaryMemberId = x.membershipMember.PrimaryMemberID,
                                      CustomerId = x.membershipMember.CustomerID,
                                      MembershipName = x.membershipMember.Membership.MembershipName,
                                      MembershipType = x.membershipMember.Membership.IsRecurring ? "Recurring" : "Nonrecurring",
                                      AmtDue = x.membershipMember.MembershipStats.Where(stat => (stat.Active && stat.DueDate <= DateTime.Today)).Select(stat => stat.Payment).DefaultIfEmpty(0).Sum(),
                                      MembershipStartDate = x.membershipMember.StartDate,
                                      MembershipExpirationDate = x.membershipMember.Expiration,
                                      SuspendedStartDate = x.membershipMember.SuspendedStartDate,
                                      SuspendedEndDate = x.membershipMember.SuspendedEndDate
                                  }).OrderBy(ui => ui.MembershipName);
                // The collection is built inside the `using`, because the query above is deferred
                // and needs the open context.
                return memberships.ToObservableCollection();
            }
        }

        public ObservableCollection<ListMembershipPaymentsModel> GetMembershipPaymentApprovals(DateTime startDate, DateTime endDate)
        {
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                // Only active, approved payments of the configured store are returned, newest
                // first. Both bounds are inclusive on `ProcessDate`, so an `endDate` at midnight
                // leaves out later payments on that day.
                return context.MembershipRecurringPayments.Where(membershipRecurringPayment =>
                    membershipRecurringPayment.StoreID == _companyStoreSettings.StoreId &&
                    membershipRecurringPayment.CompanyID == _companyStoreSettings.CompanyId &&
                    membershipRecurringPayment.Active && membershipRecurringPayment.Approved &&
                    membershipRecurringPayment.ProcessDate >= startDate &&
                    membershipRecurringPayment.ProcessDate <= endDate)
                    .Select(membershipRecurringPayment => new ListMembershipPaymentsModel
                    {
                        MemberCardId = membershipRecurringPayment.Customer.MemberCardID,
                        MembershipName = membershipRecurringPayment.Membership.MembershipName,
                        LastName = membershipRecurringPayment.Customer.LastName,
                        FirstName = membershipRecurringPayment.Customer.FirstName,
                        PaymentDate =  membershipRecurringPayment.ProcessDate,
                        PaymentAmount = membershipRecurringPayment.Amount,
                        AliasId = membershipRecurringPayment.Customer.AliasID,
                        ApprovalCode = membershipRecurringPayment.ResultCode ,
                        CcLastFour = membershipRecurringPayment.LastFour
                    })
                    .OrderByDescending(mrp => mrp.PaymentDate).ToList().ToObservableCollection();
            }
        }
    }
}
