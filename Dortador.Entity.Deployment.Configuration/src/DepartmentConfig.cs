using System.Data.Entity.ModelConfiguration;
using Dortador.Entity.Deployment.Entities;

namespace Dortador.Entity.Deployment.Configuration
{
    /// <summary>
    /// Fluent mapping of Department to dbo.Department (id and name only).
    /// </summary>
    public class DepartmentConfig : EntityTypeConfiguration<Department>
    {
        public DepartmentConfig()
        {
            ToTable("Department", "dbo");

            HasKey(x => x.DepartmentId);
            Property(x => x.DepartmentId).HasColumnName("DepartmentID");
            Property(x => x.Name).HasColumnName("Name");
        }
    }
}
