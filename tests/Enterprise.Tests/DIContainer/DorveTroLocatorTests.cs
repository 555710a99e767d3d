/*
 * Registers two classes for one interface under different names, one of them as a singleton, and
 * checks what each name resolves to through the static locator.
 */
using Axis.Enterprise.DIContainer;
using Axis.Enterprise.DIContainer.Types;
using Xunit;

namespace Enterprise.Tests.DIContainer
{
    public class DorveTroLocatorTests
    {
        /// <summary>
        /// Nested types that exist only to give the registrations distinct classes.
        /// </summary>
        public interface ITransporter { }
        public class StoreServerTransporter : ITransporter { }
        public class CloudTransporter : ITransporter { }

        [Fact]
        public void RegisteredNameResolvesToItsClass()
        {
            DorveTroLocator.RegisterType<ITransporter, StoreServerTransporter>(MessageTransporterType.POS_DESKTOP_STORE_SERVER);
            DorveTroLocator.RegisterSingletonType<ITransporter, CloudTransporter>(MessageTransporterType.STORE_SERVER_CLOUD);

            // The plain string resolves to the registration made under POS_DESKTOP_STORE_SERVER.
            Assert.IsType<StoreServerTransporter>(DorveTroLocator.GetInstance<ITransporter>("POSDesktopToStoreServer"));
            Assert.IsType<CloudTransporter>(DorveTroLocator.GetInstance<ITransporter>(MessageTransporterType.STORE_SERVER_CLOUD));
            // The singleton registration returns the same instance on every resolve.
            Assert.Same(DorveTroLocator.GetInstance<ITransporter>(MessageTransporterType.STORE_SERVER_CLOUD),
                DorveTroLocator.GetInstance<ITransporter>(MessageTransporterType.STORE_SERVER_CLOUD));
        }
    }
}
