/*
 * Predicates for active work orders that are not yet completed, or not yet delivered; the two
 * checks are independent.
 */
using System;
using System.Linq.Expressions;
using AxisConstantLibrary.Enums;

namespace TALLARIO.DataLayer.QueryFilters
{
    public class WorkOrderFilters
    {
        public static Expression<Func<WorkOrder, bool>> IsOpen => entity => entity.Active && !entity.WorkOrderCompleted;
        public static Expression<Func<WorkOrder, bool>> IsUndelivered => entity => entity.Active && !entity.WorkOrderDelivered;
    }
}
