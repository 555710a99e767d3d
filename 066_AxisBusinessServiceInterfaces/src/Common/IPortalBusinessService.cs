using System.Collections.Generic;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.Common
{
    /// <summary>
    /// Bulletins published on the portal.
    /// </summary>
    public interface IPortalBusinessService
    {
        IEnumerable<Bulletin> GetBulletins();
    }
}
