// Stand-in for Prism's MEF service locator adapter (Prism.Mef.MefServiceLocatorAdapter); Prism is
// not served by any registry. It lets CommonServiceLocator's ServiceLocator.Current resolve the
// exports of a MEF container, by type and optionally by contract name.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using Microsoft.Practices.ServiceLocation;

namespace Prism.Mef
{
    /// <summary>
    /// Service locator over a MEF <see cref="CompositionContainer"/>.
    /// </summary>
    public class MefServiceLocatorAdapter : ServiceLocatorImplBase
    {
        private readonly CompositionContainer _container;

        public MefServiceLocatorAdapter(CompositionContainer container)
        {
            if (container == null)
                throw new ArgumentNullException(nameof(container));
            _container = container;
        }

        /// <summary>
        /// The one export of the type, under the key as contract name when a key is given.
        /// </summary>
        /// <exception cref="ActivationException">None or more than one export matches (raised by the base class).</exception>
        protected override object DoGetInstance(Type serviceType, string key)
        {
            var exports = _container.GetExports(serviceType, null, key).ToList();
            if (exports.Count == 1)
                return exports[0].Value;

            throw new ActivationException(string.Format("{0} exports of {1} under contract '{2}'; exactly one is needed.",
                exports.Count, serviceType, key ?? "(default)"));
        }

        /// <summary>
        /// Every export of the type under its default contract name.
        /// </summary>
        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return _container.GetExports(serviceType, null, null).Select(e => e.Value).ToList();
        }
    }
}
