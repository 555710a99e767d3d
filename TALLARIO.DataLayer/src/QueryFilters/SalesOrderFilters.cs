/*
 * Matches active sales orders whose OrderStatus equals OpenStatus. The expression reads that
 * static field when the query is translated, so it must be assigned before querying.
 */
namespace TALLARIO.DataLayer.QueryFilters
{
    using System;
    using System.Linq.Expressions;
    public class SalesOrderFilters 
    {
        public static int OpenStatus;
        public static Expression<Func<SalesOrder, bool>> IsOpen
        {
            get { return (entity) => entity.Active && entity.OrderStatus == OpenStatus; }
        }
    }
}
