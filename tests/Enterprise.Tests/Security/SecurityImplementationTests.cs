/*
 * Checks that the local security service keeps a set or changed password only as a hash, with the
 * encrypted password column left empty. The test adds an employee through the data layer, calls
 * SetPassword and then ChangePassword with the first password as the old one. After each step it
 * rereads the row in a fresh context, so it sees stored values.
 */
using System.Linq;
using Enterprise.Tests.DataLayer;
using TALLARIO.DataLayer;
using VALSAVEX.Common.Infrastructure.Services;
using Xunit;

namespace Enterprise.Tests.Security
{
    /// <summary>
    /// VALSAVEX.Common.Infrastructure's local security service setting and changing an employee's password on the
    /// store database.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class SecurityImplementationTests
    {
        private readonly StoreDatabase _store;

        public SecurityImplementationTests(StoreDatabase store)
        {
            _store = store;
            // Done before any test in this class builds the service, which is constructed directly
            // and not through the locator.
            store.UseLocator();
        }

        [Fact]
        public void SetAndChangedPasswordsAreKeptOnlyAsHashes()
        {
            var employee = new Employee { FirstName = "Lee", LastName = "Manager", EmployeeNumber = "210", Active = true };
            using (var db = new TALLARIOEntities())
            {
                db.Employees.Add(employee);
                db.SaveChanges();
            }
            var security = new SecurityImplementation();

            Assert.True(security.SetPassword(employee.EmployeeID, "range2024"));
            Assert.Equal(string.Empty, StoredRow(employee).PasswordEncrypted);
            Assert.True(security.ChangePassword(employee.EmployeeID, "range2024", "range2025", 0));

            var row = StoredRow(employee);
            // The expected value comes from the same service's Hash with a null second argument,
            // so the test pins no fixed hash text.
            Assert.Equal(security.Hash("range2025", null), row.PasswordHashed);
            Assert.Equal(string.Empty, row.PasswordEncrypted);
        }

        /// <summary>
        /// A new context for each read, so the row is loaded from the database and not taken from
        /// the entity the insert context tracked.
        /// </summary>
        private static Employee StoredRow(Employee employee)
        {
            using (var db = new TALLARIOEntities())
            {
                return db.Employees.Single(e => e.EmployeeID == employee.EmployeeID);
            }
        }
    }
}
