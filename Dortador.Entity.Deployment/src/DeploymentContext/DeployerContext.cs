using System.Data.Entity;
using System.Reflection;
using Dortador.Common.EntityFramework.Context;
using Dortador.Entity.Deployment.Entities;

namespace Dortador.Entity.Deployment.DeploymentContext
{
    /// <summary>
    ///     Code-first context over the store database for the deployment and accounting entities.
    ///     Opened through DatabaseFactory&lt;DeployerContext&gt;, which clears the initializer and
    ///     sets the connection string.
    /// </summary>
    public class DeployerContext : BaseDortadorContext
    {
        /// <summary>
        ///     The assembly holding the entity configurations (GlPostItemConfig and the others). It
        ///     references this assembly for the entities, so it is found by name when the model is
        ///     built and must sit beside this one.
        /// </summary>
        public const string ConfigurationAssemblyName = "Dortador.Entity.Deployment.Configuration";

        public DbSet<CompanyStore> CompanyStores { get; set; }

        public DbSet<FileInformation> FileInformations { get; set; }

        public DbSet<AccountTypeAssociation> AccountTypeAssociations { get; set; }

        public DbSet<Department> Departments { get; set; }

        /// <summary>
        ///     Adds every entity configuration of the configuration assembly.
        /// </summary>
        /// <param name="modelBuilder">Entity model builder</param>
        public override void AddContextConfiguration(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.AddFromAssembly(Assembly.Load(ConfigurationAssemblyName));
        }
    }
}
