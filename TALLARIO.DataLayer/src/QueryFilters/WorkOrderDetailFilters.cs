/*
 * Expression-tree predicate that selects active work order details for use in LINQ queries.
 */
using System;
using System.Linq.Expressions;
using AxisConstantLibrary.Enums;

namespace TALLARIO.DataLayer.QueryFilters
{
    public class WorkOrderDetailFilters
    {
        public static Expression<Func<WorkOrderDetail, bool>> IsActive => entity => entity.Active;
    }
}
