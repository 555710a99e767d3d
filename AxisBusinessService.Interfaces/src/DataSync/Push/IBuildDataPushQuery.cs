using System.Collections.Generic;
using System.Linq;
using AxisBaseBusinessService.Interfaces;

namespace AxisBusinessService.Interfaces.DataSync.Push
{
    /// <summary>
    /// Builds the query of the records of one type that a manual data sync pushes to the store server.
    /// </summary>
    public interface IBuildDataPushQuery<T> : IBusinessService
    {
        /// <summary>
        /// All the records of the type to push.
        /// </summary>
        IQueryable<T> BuildPushQuery();

        /// <summary>
        /// The records of the type whose identifiers are listed (a selective sync).
        /// </summary>
        IQueryable<T> BuildPushQuery(IList<string> identifierList);
    }
}
