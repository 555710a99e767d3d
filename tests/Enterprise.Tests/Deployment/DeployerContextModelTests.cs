/*
 * Checks the deployment context's code-first model, an entity's merge of changed values and the
 * database factory. The model test gives the builder a SQL Server provider name and manifest
 * token, so Build needs no connection. It then finds store sets by table name to check schemas and
 * columns.
 */
using System.Data.Entity;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Linq;
using Dortador.Common.EntityFramework.Common;
using Dortador.Entity.Deployment.DeploymentContext;
using Dortador.Entity.Deployment.Entities;
using Dortador.Entity.Deployment.Extensions;
using Xunit;

namespace Enterprise.Tests.Deployment
{
    public class DeployerContextModelTests
    {
        private static EntitySet StoreSet(DbModel model, string table)
        {
            // Single throws when no store set, or more than one, has the given table name.
            return model.StoreModel.Container.EntitySets.Single(s => s.Table == table);
        }

        [Fact]
        public void Model_maps_the_configured_tables_and_columns_without_a_database()
        {
            var modelBuilder = new DbModelBuilder();
            using (var context = new DeployerContext())
            {
                context.AddContextConfiguration(modelBuilder);
            }

            // "2008" is the SQL Server provider manifest token that the store model is built for.
            var model = modelBuilder.Build(new DbProviderInfo("System.Data.SqlClient", "2008"));

            var glItem = StoreSet(model, "GlPostingItem");
            Assert.Equal("Accounting", glItem.Schema);
            var glColumns = glItem.ElementType.Properties.Select(p => p.Name).ToList();
            // The store columns include UpdatedDate, and neither ModifiedDate nor PostingType is
            // mapped.
            Assert.Contains("UpdatedDate", glColumns);
            Assert.DoesNotContain("ModifiedDate", glColumns);
            Assert.DoesNotContain("PostingType", glColumns);

            var companyStore = StoreSet(model, "CompanyStore");
            Assert.Contains("AccountingType", companyStore.ElementType.Properties.Select(p => p.Name));
        }

        [Fact]
        public void UpdateCurrentWithChanges_keeps_stored_values_the_changes_leave_unset()
        {
            var stored = new GlPostingItem { LocalSystemId = "4500", AccountTypeId = 7, Amount = 1m };
            var changes = new GlPostingItem { LocalSystemId = null, AccountTypeId = null, AccountingTypeAssociationId = System.Guid.NewGuid(), Amount = 2m };

            // Null properties in changes leave the stored values alone, and set ones overwrite
            // them: "4500" and 7 stay, Amount goes from 1 to 2, and the association Guid is
            // copied.
            stored.UpdateCurrentWithChanges(changes);

            Assert.Equal("4500", stored.LocalSystemId);
            Assert.Equal((byte?)7, stored.AccountTypeId);
            Assert.Equal(changes.AccountingTypeAssociationId, stored.AccountingTypeAssociationId);
            Assert.Equal(2m, stored.Amount);
        }

        [Fact]
        public void Factory_opens_the_given_database_after_the_configured_one()
        {
            using (var factory = new DatabaseFactory<DeployerContext>())
            {
                factory.Get();
                // The given connection string decides the database even after a context was made
                // from the configured one, and Database reads it without opening the connection.
                using (var context = factory.Get("Data Source=127.0.0.1;Initial Catalog=Accounting2;Integrated Security=True"))
                {
                    Assert.Equal("Accounting2", context.Database.Connection.Database);
                }
            }
        }
    }
}
