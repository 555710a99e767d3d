/*
 * Adds negation and conjunction helpers for predicate trees and queryables. The query overloads
 * only append Where clauses, while the expression overload merges two predicates into one tree.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using LinqKit;

namespace TALLARIO.DataLayer.QueryFilters
{
    public static class ExpressionExtensions
    {
        public static Expression<Func<T, bool>> Not<T>(this Expression<Func<T, bool>> e)
        {
            return Expression.Lambda<Func<T, bool>>(Expression.Not(e.Body), e.Parameters[0]);
        }
        public static IQueryable<T> AndNot<T>(this IQueryable<T> queryable, Expression<Func<T, bool>> expression)
        {
            return queryable.Where(Not<T>(expression));
        }

        public static IQueryable<T> And<T>(this IQueryable<T> queryable, Expression<Func<T, bool>> expression)
        {
            return queryable.Where(expression);
        }

        public static Expression<Func<T, bool>> AndNot<T>(this Expression<Func<T, bool>> expr1,
                                                               Expression<Func<T, bool>> expr2)
        {
            // LinqKit's Expand inlines invocations nested in expr2 before it is negated. The
            // negated expr2 is then invoked with expr1's parameters, so both halves see the same
            // entity. AndAlso tests the negated expr2 only when expr1 is true.
            var invokedExpr = Expression.Invoke(Not(expr2).Expand(), expr1.Parameters.Cast<Expression>());
            return Expression.Lambda<Func<T, bool>>
                  (Expression.AndAlso(expr1.Body, invokedExpr), expr1.Parameters);
        }
    }
}
