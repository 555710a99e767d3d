/*
 * Filters SerialTrack rows. IsActive keeps active ones, and IsOpen narrows that to active rows
 * whose DateOut is still null.
 */
namespace TALLARIO.DataLayer.QueryFilters
{
    using System;
    using System.Linq.Expressions;
    public class SerialTrackFilters 
    {
        public static Expression<Func<SerialTrack, bool>> IsActive
        {
            get { return (entity) => entity.Active; }
        }

        public static Expression<Func<SerialTrack, bool>> IsOpen
        {
            get { return (entity) => entity.Active && entity.DateOut == null; }
        }
    }
}
