using System.Collections.Generic;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.Common
{
    /// <summary>
    /// The bulletins the portal publishes to the stores.
    /// </summary>
    public interface IPortalBusinessService
    {
        /// <summary>
        /// The bulletins shown now, newest first.
        /// </summary>
        IEnumerable<Bulletin> GetBulletins();

        /// <summary>
        /// Fetches the bulletins changed on the portal and stores them.
        /// </summary>
        void CheckForBulletinUpdates();

        bool CheckForNewUpdatesForUser();
    }
}
