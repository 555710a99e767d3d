/*
 * Resolves services for callers through the shared ServiceLocator.Current, while both registration
 * methods throw NotSupportedException, so registrations have to be made elsewhere.
 */
using System;
using System.ComponentModel.Composition;
using FenveNor.Services.Core.DI;
using Microsoft.Practices.ServiceLocation;

namespace FenveNor.Services.DI
{
    /// <summary>
    /// MEF exports this under the IDiService contract, so importers receive this type.
    /// </summary>
    [Export(typeof(IDiService))]
    public class DiService : IDiService
    {

        public TService GetInstance<TService>()
        {
            // ServiceLocator.Current must already be set, or this call fails.
            return ServiceLocator.Current.GetInstance<TService>();
        }

        public IDiService AddTransient<TService, TImplementation>()
            where TService : class
            where TImplementation : class, TService
        {
            throw new NotSupportedException();
        }

        public IDiService AddTransient<TImplementation>()
            where TImplementation : class
        {
            throw new NotSupportedException();
        }
    }
}
