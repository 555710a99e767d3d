using Dortador.Common.EntityFramework.Common;
using Dortador.Entity.Deployment.DeploymentContext;
using Dortador.Entity.Deployment.Entities;

namespace Dortador.Entity.Deployment.Repository
{
    /// <summary>
    ///     Repository of general ledger lines on a given <see cref="DeployerContext" />.
    /// </summary>
    public class GlPostItemRepo : Repository<GlPostingItem, DeployerContext>
    {
        public GlPostItemRepo(DeployerContext context)
            : base(context)
        {
        }
    }
}
