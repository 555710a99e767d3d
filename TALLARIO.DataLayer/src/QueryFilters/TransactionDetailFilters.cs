/*
 * Expression-tree predicate for active transaction details, which a LINQ query provider can
 * translate.
 */
using System;
using System.Linq.Expressions;
using AxisConstantLibrary.Enums;

namespace TALLARIO.DataLayer.QueryFilters
{
    public class TransactionDetailFilters
    {
        public static Expression<Func<TransactionDetail, bool>> IsActive => entity => entity.Active;
    }
}
