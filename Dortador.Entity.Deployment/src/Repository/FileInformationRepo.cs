using Dortador.Common.EntityFramework.Common;
using Dortador.Entity.Deployment.DeploymentContext;
using Dortador.Entity.Deployment.Entities;

namespace Dortador.Entity.Deployment.Repository
{
    /// <summary>
    ///     Repository of accounting file rows on a given <see cref="DeployerContext" />.
    /// </summary>
    public class FileInformationRepo : Repository<FileInformation, DeployerContext>
    {
        public FileInformationRepo(DeployerContext context)
            : base(context)
        {
        }
    }
}
