using System;
using AxisBaseDataService.Interfaces;

namespace AxisBaseDataService.Implementation
{
    /// <summary>
    /// Scope of one business-service call: on Dispose it disposes the unit of work, unless the
    /// unit of work is shared and so belongs to the caller.
    /// </summary>
    public class ServiceDataAccessHandle : IDisposable
    {
        private readonly bool _disposeUnitOfWork;
        private readonly IDataServiceUnitOfWork _dataServiceUnitOfWork;

        public ServiceDataAccessHandle(bool disposeUnitOfWork, IDataServiceUnitOfWork dataServiceUnitOfWork)
        {
            _disposeUnitOfWork = disposeUnitOfWork;
            _dataServiceUnitOfWork = dataServiceUnitOfWork;
        }

        public void Dispose()
        {
            if (_disposeUnitOfWork)
                _dataServiceUnitOfWork.Dispose();
        }
    }
}
