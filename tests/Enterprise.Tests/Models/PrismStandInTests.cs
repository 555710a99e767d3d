using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Windows;
using Microsoft.Practices.ServiceLocation;
using Prism.Events;
using Prism.Mef;
using Xunit;

namespace Enterprise.Tests.Models
{
    public class PrismStandInTests
    {
        public class OrderPlacedEvent : PubSubEvent<long>
        {
        }

        public interface IGreeter
        {
            string Greet();
        }

        [Export(typeof(IGreeter))]
        public class Greeter : IGreeter
        {
            public string Greet() { return "hello"; }
        }

        private class TestBootstrapper : MefBootstrapper
        {
            protected override void ConfigureAggregateCatalog()
            {
                AggregateCatalog.Catalogs.Add(new TypeCatalog(typeof(Greeter)));
            }

            protected override DependencyObject CreateShell()
            {
                return null;
            }
        }

        [Fact]
        public void PublishedPayloadReachesSubscriber()
        {
            var aggregator = new EventAggregator();
            long received = 0;
            aggregator.GetEvent<OrderPlacedEvent>().Subscribe(id => received = id);

            aggregator.GetEvent<OrderPlacedEvent>().Publish(42);

            Assert.Equal(42, received);
        }

        [Fact]
        public void BootstrapperRunSetsServiceLocatorOverTheCatalog()
        {
            new TestBootstrapper().Run();

            Assert.Equal("hello", ServiceLocator.Current.GetInstance<IGreeter>().Greet());
            Assert.NotNull(ServiceLocator.Current.GetInstance<IEventAggregator>());
        }
    }
}
