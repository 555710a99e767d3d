/*
 * Gives conversion classes lazily resolved access to shared services through the common service
 * locator. Each property resolves its service on first read and caches it in a private field, so
 * later reads on the same instance return the same object. The unit of work and the settings
 * helper are resolved through the ServiceLocator property, so the locator's current provider must
 * be set before any of them is first read.
 */
using System.ComponentModel.Composition;
using AxisBaseDataService.Interfaces;
using AxisDataConversion.Interfaces.OrderASNConversion;
using AxisDataConversion.Interfaces.OrderAcknowledgementConversion;
using Microsoft.Practices.ServiceLocation;

namespace AxisDataConversion.Implementation.Common
{
    public abstract class DataConversionBase
    {
        private IServiceLocator _serviceLocator;
        private IDataServiceUnitOfWork _dataServiceUnitOfWork;
        private Axis.Shared.Interfaces.IApplicationSettingsHelper _applicationSettingsHelper;

        protected IServiceLocator ServiceLocator
        {
            get
            {
                // The locator is captured once per instance, so a later change to the global
                // current locator does not affect an instance that has already read it.
                if (_serviceLocator == null)
                    _serviceLocator = Microsoft.Practices.ServiceLocation.ServiceLocator.Current;

                return _serviceLocator;
            }
        }

        protected IDataServiceUnitOfWork DataServiceUnitOfWork
        {
            get
            {
                if (_dataServiceUnitOfWork == null)
                    _dataServiceUnitOfWork = ServiceLocator.GetInstance<IDataServiceUnitOfWork>();

                return _dataServiceUnitOfWork;
            }
        }

        protected Axis.Shared.Interfaces.IApplicationSettingsHelper ApplicationSettingsHelper
        {
            get
            {
                if (_applicationSettingsHelper == null)
                    _applicationSettingsHelper = ServiceLocator.GetInstance<Axis.Shared.Interfaces.IApplicationSettingsHelper>();

                return _applicationSettingsHelper;
            }
        }
    }
}
