// Stand-in for Prism's regions (Prism.Regions.IRegion, IRegionCollection and their implementations); Prism is not
// served by any registry. Written from the callers in this tree (VALSAVEX.Common.Infrastructure's WorkspaceViewModel):
// Views, ActiveViews, Activate, Remove, ContainsRegionWithName and the look-up by name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prism.Regions
{
    /// <summary>
    /// A named place in the screen that holds views, one of them active.
    /// </summary>
    public interface IRegion
    {
        string Name { get; }

        /// <summary>
        /// The views in the region, as a snapshot that may be iterated while views are removed.
        /// </summary>
        IEnumerable<object> Views { get; }

        IEnumerable<object> ActiveViews { get; }

        void Add(object view);

        void Remove(object view);

        void Activate(object view);
    }

    /// <summary>
    /// The regions a region manager knows, by name.
    /// </summary>
    public interface IRegionCollection : IEnumerable<IRegion>
    {
        IRegion this[string regionName] { get; }

        bool ContainsRegionWithName(string regionName);

        void Add(IRegion region);
    }

    /// <summary>
    /// A region whose active view is the one last activated.
    /// </summary>
    public class Region : IRegion
    {
        private readonly List<object> _views = new List<object>();
        private object _activeView;

        public Region(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public IEnumerable<object> Views
        {
            get { lock (_views) return _views.ToList(); }
        }

        public IEnumerable<object> ActiveViews
        {
            get { lock (_views) return _activeView == null ? new List<object>() : new List<object> { _activeView }; }
        }

        public void Add(object view)
        {
            if (view == null)
                throw new ArgumentNullException(nameof(view));
            lock (_views)
            {
                if (!_views.Contains(view))
                    _views.Add(view);
            }
        }

        public void Remove(object view)
        {
            lock (_views)
            {
                _views.Remove(view);
                if (ReferenceEquals(_activeView, view))
                    _activeView = null;
            }
        }

        /// <summary>
        /// Makes a view of this region the active one.
        /// </summary>
        /// <exception cref="ArgumentException">The view is not in this region.</exception>
        public void Activate(object view)
        {
            lock (_views)
            {
                if (!_views.Contains(view))
                    throw new ArgumentException("The view is not in region " + Name + ".", nameof(view));
                _activeView = view;
            }
        }
    }

    /// <summary>
    /// Regions by name.
    /// </summary>
    public class RegionCollection : IRegionCollection
    {
        private readonly Dictionary<string, IRegion> _regions = new Dictionary<string, IRegion>();

        /// <exception cref="KeyNotFoundException">No region has that name.</exception>
        public IRegion this[string regionName]
        {
            get
            {
                lock (_regions)
                {
                    IRegion region;
                    if (!_regions.TryGetValue(regionName, out region))
                        throw new KeyNotFoundException("No region is named " + regionName + ".");
                    return region;
                }
            }
        }

        public bool ContainsRegionWithName(string regionName)
        {
            lock (_regions) return _regions.ContainsKey(regionName);
        }

        public void Add(IRegion region)
        {
            lock (_regions) _regions.Add(region.Name, region);
        }

        public IEnumerator<IRegion> GetEnumerator()
        {
            lock (_regions) return _regions.Values.ToList().GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
