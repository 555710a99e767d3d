using System.Threading;
using AxisBaseBusinessService.Implementation;
using Xunit;

namespace Enterprise.Tests.BaseServices
{
    public class AccessTokenBusinessServiceBaseTests
    {
        /// <summary>
        /// A login that hands out a new token each time, valid for one second.
        /// </summary>
        private class CountingLogin : AccessTokenBusinessServiceBase
        {
            public int Logins { get; private set; }

            public override void Login()
            {
                Logins++;
                LoginResponse = new LoginRequestResponse { access_token = "token" + Logins, expires_in = 1 };
            }
        }

        [Fact]
        public void TokenIsKeptUntilItExpiresThenFetchedAgain()
        {
            var service = new CountingLogin();

            Assert.Equal("token1", service.GetAccessToken());
            Assert.Equal("token1", service.GetAccessToken());
            Assert.Equal(1, service.Logins);

            Thread.Sleep(1600);

            Assert.Equal("token2", service.GetAccessToken());
            Assert.Equal(2, service.Logins);
        }
    }
}
