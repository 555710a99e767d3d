using System.Threading;
using Enterprise.Tests.BusinessServices;
using Enterprise.Tests.DataLayer;
using Xunit;

namespace Enterprise.Tests.BaseServices
{
    /// <summary>
    /// AxisBaseBusinessService.Implementation's token cache as AxisBusinessService.Implementation's
    /// MultistoreWebapiAuthentication uses it, against the Web API stand-in, whose tokens are good for one second here.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class AccessTokenBusinessServiceBaseTests
    {
        private readonly StoreDatabase _store;

        public AccessTokenBusinessServiceBaseTests(StoreDatabase store)
        {
            _store = store;
            store.UseLocator();
        }

        [Fact]
        public void TokenIsKeptUntilItExpiresThenFetchedAgain()
        {
            using (MultistoreWebApiTests.StartWebApi(_store, MultistoreWebApiTests.Password, 1))
            {
                var service = MultistoreWebApiTests.NewMultistoreToken();

                var first = service.GetAccessToken();
                Assert.Equal(first, service.GetAccessToken());

                Thread.Sleep(1600);

                Assert.NotEqual(first, service.GetAccessToken());
            }
        }
    }
}
