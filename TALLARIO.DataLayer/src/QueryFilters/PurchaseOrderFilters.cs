/*
 * Treats a purchase order as open when it is active, at least one of Emailed, Faxed or OtherTrx is
 * null, and IsFullyReceived is anything but true.
 */
namespace TALLARIO.DataLayer.QueryFilters
{
    using System;
    using System.Linq.Expressions;
    public class PurchaseOrderFilters 
    {
        public static Expression<Func<PurchaseOrder, bool>> IsOpen
        {
            get { return (entity) => entity.Active && (entity.Emailed == null || entity.Faxed == null || entity.OtherTrx == null) && (entity.IsFullyReceived != true); }
        }
    }
}
