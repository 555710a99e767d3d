/*
 * Extension methods that add suspension filters to a MembershipMember query. Each method appends
 * one Where and returns the query, so the filters chain with other LINQ operators and a query
 * provider can translate them. Two of the filters count the DeclinedPaymentSuspension flag and two
 * ignore it. The filters also differ in whether they read DateTime.Today or DateTime.Now.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;

    public static class MembershipMemberExtensions
    {
        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, the date checks form one group and
        /// DeclinedPaymentSuspension alone is enough to match. The date window needs both dates
        /// set, with the start on or before today and the end after today; with start = today and
        /// end = tomorrow the row matches, but with end = today it does not.
        /// </summary>
        public static IQueryable<MembershipMember> WhereIsSuspended(this IQueryable<MembershipMember> query)
        {
            return query.Where
            (
                mm =>
                mm.SuspensionStartDate != null
                &&
                mm.SuspensionEndDate != null
                &&
                mm.SuspensionStartDate <= System.DateTime.Today
                &&
                mm.SuspensionEndDate > System.DateTime.Today
                ||
                mm.DeclinedPaymentSuspension
            );
        }

        /// <summary>
        /// Uses the same date window as WhereIsSuspended but without the declined-payment branch,
        /// so a row with a null end date never matches.
        /// </summary>
        public static IQueryable<MembershipMember> WhereIsIntentionallySuspended(this IQueryable<MembershipMember> query)
        {
            return query.Where
            (
                mm =>
                mm.SuspensionStartDate != null
                &&
                mm.SuspensionEndDate != null
                &&
                mm.SuspensionStartDate <= System.DateTime.Today
                &&
                mm.SuspensionEndDate > System.DateTime.Today
            );
        }

        /// <summary>
        /// Compares against DateTime.Now rather than Today and treats a set start with a null end
        /// as a suspension with no end. It also excludes members whose MembershipMember2 is inside
        /// such a window. A member with start = today and no end date is excluded here, and
        /// WhereIsSuspended does not match it either.
        /// </summary>
        public static IQueryable<MembershipMember> WhereNotSuspended(this IQueryable<MembershipMember> query)
        {
            return query.Where
            (
                mm =>
                !
                (
                    (
                        mm.SuspensionStartDate != null
                        &&
                        mm.SuspensionStartDate <= System.DateTime.Now
                        &&
                        (
                            mm.SuspensionEndDate != null && mm.SuspensionEndDate > System.DateTime.Now
                            ||
                            mm.SuspensionEndDate == null
                        )
                    )
                    ||
                    mm.DeclinedPaymentSuspension
                    ||
                    (
                        mm.MembershipMember2 != null
                        &&
                        mm.MembershipMember2.SuspensionStartDate != null
                        &&
                        mm.MembershipMember2.SuspensionStartDate <= System.DateTime.Now
                        &&
                        (
                            mm.MembershipMember2.SuspensionEndDate != null && mm.MembershipMember2.SuspensionEndDate > System.DateTime.Now
                            ||
                            mm.MembershipMember2.SuspensionEndDate == null
                        )
                    )
                )

            );
        }

        /// <summary>
        /// Negates only the WhereIsIntentionallySuspended window, so a row with either suspension
        /// date null always passes, whatever its declined-payment flag.
        /// </summary>
        public static IQueryable<MembershipMember> WhereNotIntentionallySuspended(this IQueryable<MembershipMember> query)
        {
            return query.Where
            (
                mm =>
                ! 
                (
                    mm.SuspensionStartDate != null
                    && mm.SuspensionEndDate != null
                    && mm.SuspensionStartDate <= System.DateTime.Today
                    && mm.SuspensionEndDate > System.DateTime.Today
                )
            );
        }
    }
}
