/*
 * Takes one StockDiscrepancyReason row through add, untracked query, update of a detached copy,
 * lookup by id and delete. Each step runs in its own unit of work, so each one reads only what an
 * earlier step saved. A second test checks how Utility.FormatValue writes values as SQL literals.
 */
using AxisBaseDataService.Implementation;
using AxisBaseDataService.Interfaces;
using Enterprise.Tests.DataLayer;
using Microsoft.Practices.ServiceLocation;
using System.Linq;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.BaseServices
{
    /// <summary>
    /// AxisBaseDataService.Implementation's data access through the unit of work the locator composes
    /// (DataServiceUnitOfWork over DataAccessService over TALLARIO.DataLayer's context provider), on the store
    /// database.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class DataAccessServiceStoreTests
    {
        public DataAccessServiceStoreTests(StoreDatabase store)
        {
            store.UseLocator();
        }

        private static IDataServiceUnitOfWork UnitOfWork()
        {
            // Goes through the static ServiceLocator.Current, so it depends on the constructor's
            // UseLocator call having run.
            return ServiceLocator.Current.GetInstance<IDataServiceUnitOfWork>();
        }

        [Fact]
        public void AddQueryUpdateAndDeleteARow()
        {
            int id;
            using (var unitOfWork = UnitOfWork())
            {
                var reason = new StockDiscrepancyReason { Reason = "Damaged in the case", IsProduct = true, Active = true };
                unitOfWork.DataAccessService.Add(reason);
                unitOfWork.Save();
                // The id is read after Save, once the database has assigned it.
                id = reason.StockDiscrepancyReasonID;
            }

            StockDiscrepancyReason detached;
            using (var unitOfWork = UnitOfWork())
            {
                // NoTracking gives an entity that this unit of work does not track. It is changed
                // after that unit of work is disposed and then handed to a new one.
                detached = unitOfWork.DataAccessService.NoTracking<StockDiscrepancyReason>().Single(r => r.Reason == "Damaged in the case");
                Assert.Equal(id, detached.StockDiscrepancyReasonID);
            }

            detached.Reason = "Counted short";
            using (var unitOfWork = UnitOfWork())
            {
                // Update brings the detached entity into the new unit of work, so Save writes the
                // changed Reason.
                unitOfWork.Update(detached);
                unitOfWork.Save();
            }

            using (var unitOfWork = UnitOfWork())
            {
                Assert.Equal("Counted short", unitOfWork.DataAccessService.GetById<StockDiscrepancyReason>(id).Reason);
                unitOfWork.DataAccessService.DeleteById<StockDiscrepancyReason>(id);
                unitOfWork.Save();
            }

            // A fresh unit of work confirms that GetById returns null once the row is deleted.
            using (var unitOfWork = UnitOfWork())
                Assert.Null(unitOfWork.DataAccessService.GetById<StockDiscrepancyReason>(id));
        }

        [Fact]
        public void BulkUpdateWritesABoolAndANullStringAsSqlLiterals()
        {
            // true is written as "1", and a null string as the unquoted NULL.
            Assert.Equal("1", Utility.FormatValue(true, typeof(bool)));
            Assert.Equal("NULL", Utility.FormatValue(null, typeof(string)));
        }
    }
}
