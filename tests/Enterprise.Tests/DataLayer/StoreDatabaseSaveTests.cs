/*
 * Tests the data context's save and its mapping against the shared store database fixture. Each
 * test writes rows in one context and reads them back through a fresh context with AsNoTracking,
 * so the asserts see what reached the database rather than tracked objects. Stored writes setup
 * rows through the ObjectContext's SaveChanges, so the stamps it is given are the ones later
 * asserts compare against. The last two tests check the context's metadata for table names and
 * entity sets.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Core.Mapping;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Linq;
using FenveNor.Services.Core.Configuration;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.DataLayer
{
    /// <summary>
    /// TALLARIOEntities over the shipped model: its tables are named as the code's SQL names them,
    /// and its save stamps what it writes and audits the auditable rows.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class StoreDatabaseSaveTests
    {
        /// <summary>
        /// A fixed stamp older than any test run. A row that still carries it after a save shows
        /// that the save left its stamps alone.
        /// </summary>
        private static readonly DateTime LongAgo = new DateTime(2001, 1, 1);
        private readonly StoreDatabase _store;

        public StoreDatabaseSaveTests(StoreDatabase store)
        {
            _store = store;
            // xUnit builds a new instance for each test, so the locator is set before any test
            // resolves a service through _store.Locator.
            store.UseLocator();
        }

        /// <summary>
        /// A row written as the store's setup would write it, outside the context's own save.
        /// </summary>
        private static T Stored<T>(T row) where T : class
        {
            using (var db = new TALLARIOEntities())
            {
                db.Set<T>().Add(row);
                ((IObjectContextAdapter)db).ObjectContext.SaveChanges();
            }
            // After the save the key the database generated is on this same object, and later
            // steps look the row up by that key.
            return row;
        }

        [Fact]
        public void SaveStampsNewAndChangedRowsAndAuditsTheirColumns()
        {
            // The setup stamps (user 99, LongAgo, "setup") differ from anything the context's save
            // would write, so an overwrite shows.
            var existing = Stored(new Employee { FirstName = "Lee", LastName = "Old", UpdateUserID = 99, UpdateDateTime = LongAgo, UpdateMachineName = "setup", Active = true });
            var hired = new Employee { FirstName = "Ann", LastName = "Hired", Active = true };
            // One second of slack so that a stamp written within the same clock second still
            // passes the >= check below.
            var startedAt = DateTime.Now.AddSeconds(-1);

            using (var db = new TALLARIOEntities())
            {
                // A tracked row with one changed column and a new row go through a single save,
                // which covers both the update and the insert path.
                db.Employees.Single(e => e.EmployeeID == existing.EmployeeID).LastName = "New";
                db.Employees.Add(hired);
                db.SaveChanges();
            }

            // The audit row's StoreID is compared to this setting's StoreId, not to the installed
            // store's ID.
            var settings = _store.Locator.GetInstance<ICompanyStoreSettings>();
            using (var db = new TALLARIOEntities())
            {
                var changed = db.Employees.AsNoTracking().Single(e => e.EmployeeID == existing.EmployeeID);
                var added = db.Employees.AsNoTracking().Single(e => e.EmployeeID == hired.EmployeeID);
                // The test never sets company or store on the new row, so these values must come
                // from the save.
                Assert.Equal(_store.InstalledStore.CompanyID, added.CompanyID);
                Assert.Equal(_store.InstalledStore.CompanyStoreID, added.StoreID);
                foreach (var row in new[] { changed, added })
                {
                    Assert.Equal(_store.Clerk.EmployeeID, row.UpdateUserID);
                    Assert.Equal(Environment.MachineName, row.UpdateMachineName);
                    Assert.True(row.UpdateDateTime >= startedAt);
                }
                Assert.Equal("New", changed.LastName);

                // RecordID holds the key as text, so both lookups below compare against
                // EmployeeID.ToString().
                var audits = db.PCIAudit.AsNoTracking().Where(a => a.TableName == "Employee").ToList();
                // Single requires exactly one audit row for the changed record: LastName is the
                // only column changed, and the stamp columns the save wrote are not audited.
                var changeAudit = Assert.Single(audits, a => a.RecordID == existing.EmployeeID.ToString());
                Assert.Equal(("LastName", "Old", "New"), (changeAudit.ColumnName, changeAudit.OldValue, changeAudit.NewValue));
                Assert.Equal((int)AxisConstantLibrary.AuditActionType.Update, changeAudit.AuditActionTypeId);
                Assert.Equal(_store.Clerk.EmployeeID, changeAudit.UpdateUserID);
                Assert.Equal(settings.StoreId, changeAudit.StoreID);

                // An insert is audited column by column with a null OldValue, but not for the
                // stamp columns.
                var addAudits = audits.Where(a => a.RecordID == hired.EmployeeID.ToString()).ToList();
                Assert.All(addAudits, a => Assert.Equal((int)AxisConstantLibrary.AuditActionType.Insert, a.AuditActionTypeId));
                Assert.Contains(addAudits, a => a.ColumnName == "FirstName" && a.OldValue == null && a.NewValue == "Ann");
                Assert.DoesNotContain(addAudits, a => a.ColumnName == "UpdateDateTime" || a.ColumnName == "UpdateUserID");
            }
        }

        [Fact]
        public void SaveWithoutUpdatesKeepsTheStampsItIsGiven()
        {
            var existing = Stored(new Employee { FirstName = "Kim", LastName = "Before", UpdateUserID = 99, UpdateDateTime = LongAgo, UpdateMachineName = "setup", Active = true });

            using (var db = new TALLARIOEntities())
            {
                db.Employees.Single(e => e.EmployeeID == existing.EmployeeID).LastName = "After";
                // The flag reads false after this save, so the context's next SaveChanges stamps
                // rows again.
                db.SaveChangesWithoutUpdates();
                Assert.False(db.IsSaveWithoutDefaultUpdates);
            }

            using (var db = new TALLARIOEntities())
            {
                var row = db.Employees.AsNoTracking().Single(e => e.EmployeeID == existing.EmployeeID);
                // All four values are compared at once: the new name is saved and every stamp
                // keeps its setup value.
                Assert.Equal(("After", 99, LongAgo, "setup"), (row.LastName, row.UpdateUserID, row.UpdateDateTime, row.UpdateMachineName));
            }
        }

        [Fact]
        public void AnAccountingRowGetsASequentialKeyAndIsDeactivatedRatherThanDeleted()
        {
            // No key is set here, so the save must supply the Guid that is checked below.
            var file = new FileInformation { CompanyStoreId = _store.InstalledStore.CompanyStoreID, FilePath = @"C:\Books\store.qbw", Active = true };
            using (var db = new TALLARIOEntities())
            {
                db.FileInformations.Add(file);
                db.SaveChanges();
            }
            Assert.NotEqual(Guid.Empty, file.FileInformationId);

            using (var db = new TALLARIOEntities())
            {
                var stored = db.FileInformations.Single(f => f.FileInformationId == file.FileInformationId);
                Assert.Equal((_store.Clerk.EmployeeID, Environment.MachineName), (stored.CreatedEmployeeId, stored.CreatedMachine));
                // After Remove and save, the row is still there with Active false.
                db.FileInformations.Remove(stored);
                db.SaveChanges();
            }

            using (var db = new TALLARIOEntities())
            {
                // Single throws if the row is gone, so this line also proves that the delete kept
                // the row.
                var row = db.FileInformations.AsNoTracking().Single(f => f.FileInformationId == file.FileInformationId);
                Assert.False(row.Active);
            }
        }

        [Fact]
        public void EachEntityMapsToTheTableTheCodesOwnSqlNames()
        {
            // As AxisBusinessService.Implementation's vendor-catalog delete and adjustment query,
            // Dortador.Common.Deployer.Database's version query and Dortador.Entity.Deployment.Configuration's
            // code-first configurations name them (Effort's provider shows no SQL to GetTableName).
            var named = new[] { "dbo.ProductVendor", "dbo.VendorCatalogDetail", "dbo.CompanyStore", "dbo.Department", "Accounting.AdjustmentItem", "Accounting.AccountTypeAssociation", "Accounting.GlPostingItem" };
            using (var db = new TALLARIOEntities())
            {
                // The CSSpace holds the conceptual-to-store mapping, and Single expects the model
                // to have one container.
                var mappings = ((IObjectContextAdapter)db).ObjectContext.MetadataWorkspace
                    .GetItems<EntityContainerMapping>(DataSpace.CSSpace).Single().EntitySetMappings;
                foreach (var name in named)
                {
                    // Each Single assumes that the entity maps to exactly one table through one
                    // fragment; otherwise it throws.
                    var table = mappings.Single(m => m.EntitySet.ElementType.Name == name.Split('.')[1])
                        .EntityTypeMappings.Single().Fragments.Single().StoreEntitySet;
                    // When the store set's Table is null, its Name is used as the table name.
                    Assert.Equal(name, table.Schema + "." + (table.Table ?? table.Name));
                }
            }
        }

        [Fact]
        public void EveryEntitySetOfTheContextOpensOnTheShippedModel()
        {
            using (var db = new TALLARIOEntities())
            {
                // The context's public DbSet<> properties are found by reflection, so a set added
                // to the context is covered without changing the test.
                var sets = typeof(TALLARIOEntities).GetProperties()
                    .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>)).ToList();
                var container = ((IObjectContextAdapter)db).ObjectContext.MetadataWorkspace.GetEntityContainer("TALLARIOEntities", DataSpace.CSpace);

                // One entity set of the shipped model for each set of the context, and each one answers a query.
                Assert.Equal(container.EntitySets.Select(s => s.Name).OrderBy(n => n), sets.Select(p => p.Name).OrderBy(n => n));
                // ToList on a list never yields null, so each set passes when its query runs
                // without throwing.
                Assert.All(sets, set => Assert.NotNull(((IQueryable<object>)set.GetValue(db)).Take(1).ToList()));
            }
        }
    }
}
