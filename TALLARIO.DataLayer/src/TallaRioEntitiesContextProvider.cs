/*
 * Exports through MEF a provider whose ResolveDBContext creates a new TALLARIOEntities context on
 * every call and caches none.
 */
using System.ComponentModel.Composition;
using AxisBaseDataLayer;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// NonShared makes MEF create a separate provider for each import.
    /// </summary>
    [Export(typeof(IDbContextProvider))]
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public class TallaRioEntitiesContextProvider : AxisBaseDataLayer.IDbContextProvider
    {
        public IDbContext ResolveDBContext()
        {
            return new TALLARIOEntities();
        }
    }
}
