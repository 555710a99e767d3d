// Stand-in for Prism's Prism.Regions.IRegionManager and RegionManager (Prism is not served by any registry). Written
// from the callers in this tree (VALSAVEX.Common.Infrastructure's WorkspaceViewModel): Regions and the three
// RequestNavigate forms. A view is found in the region by its type's full name or name, or else resolved by that name
// through the service locator and added; it is then made active.
using System;
using System.Linq;
using Microsoft.Practices.ServiceLocation;

namespace Prism.Regions
{
    /// <summary>
    /// Holds the regions and shows views in them on request.
    /// </summary>
    public interface IRegionManager
    {
        IRegionCollection Regions { get; }

        void RequestNavigate(string regionName, Uri source);

        void RequestNavigate(string regionName, Uri source, Action<NavigationResult> navigationCallback);

        void RequestNavigate(string regionName, Uri source, NavigationParameters navigationParameters);
    }

    /// <summary>
    /// Region manager over a <see cref="RegionCollection"/>.
    /// </summary>
    public class RegionManager : IRegionManager
    {
        private readonly IRegionCollection _regions = new RegionCollection();

        public IRegionCollection Regions
        {
            get { return _regions; }
        }

        public void RequestNavigate(string regionName, Uri source)
        {
            RequestNavigate(regionName, source, result => { }, null);
        }

        public void RequestNavigate(string regionName, Uri source, Action<NavigationResult> navigationCallback)
        {
            RequestNavigate(regionName, source, navigationCallback, null);
        }

        public void RequestNavigate(string regionName, Uri source, NavigationParameters navigationParameters)
        {
            RequestNavigate(regionName, source, result => { }, navigationParameters);
        }

        private void RequestNavigate(string regionName, Uri source, Action<NavigationResult> navigationCallback, NavigationParameters navigationParameters)
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));
            if (navigationCallback == null)
                throw new ArgumentNullException(nameof(navigationCallback));

            // "Name?a=1" carries its parameters in the query; explicit parameters are added after them.
            var target = source.OriginalString;
            var queryStart = target.IndexOf('?');
            var viewName = queryStart < 0 ? target : target.Substring(0, queryStart);
            var parameters = new NavigationParameters(queryStart < 0 ? null : target.Substring(queryStart));
            if (navigationParameters != null)
            {
                foreach (var parameter in navigationParameters)
                    parameters.Add(parameter.Key, parameter.Value);
            }

            var context = new NavigationContext(source, parameters);
            try
            {
                var region = Regions[regionName];
                var view = region.Views.FirstOrDefault(v => v.GetType().FullName == viewName || v.GetType().Name == viewName);
                if (view == null)
                {
                    view = ServiceLocator.Current.GetInstance<object>(viewName);
                    region.Add(view);
                }

                region.Activate(view);
                navigationCallback(new NavigationResult(context, true));
            }
            catch (Exception ex)
            {
                navigationCallback(new NavigationResult(context, ex));
            }
        }
    }
}
