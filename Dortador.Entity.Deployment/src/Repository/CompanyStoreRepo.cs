using Dortador.Common.EntityFramework.Common;
using Dortador.Entity.Deployment.DeploymentContext;
using Dortador.Entity.Deployment.Entities;

namespace Dortador.Entity.Deployment.Repository
{
    /// <summary>
    ///     Repository of company store rows on a given <see cref="DeployerContext" />.
    /// </summary>
    public class CompanyStoreRepo : Repository<CompanyStore, DeployerContext>
    {
        public CompanyStoreRepo(DeployerContext context)
            : base(context)
        {
        }
    }
}
