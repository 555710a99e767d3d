using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using VALSAVEX.Common.Infrastructure.Interfaces;
using VALSAVEX.Common.Infrastructure.MVVMSupport;
using Prism.Events;
using Prism.Regions;

namespace VALSAVEX.Common.Infrastructure
{
    public abstract class WorkspaceViewModel : ViewModelBase, IWorkspaceViewModel
    {
        #region Private Declarations
        private ICommand _closeCommand;
        private ICommand _ribbonButtonCommand;
        #endregion

        #region Properties

        public abstract string MainRegionName { get; }
        public abstract string Caption { get; }

        protected IRegionManager RegionManager { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }

        protected IRegion MainRegion
        {
            get
            {
                return RegionManager.Regions.ContainsRegionWithName(MainRegionName)
                  ? RegionManager.Regions[MainRegionName]
                  : null;
            }
        }

        public virtual ICommand CloseCommand
        {
            get { return _closeCommand ?? (_closeCommand = new DelegateCommand<object>(ExecuteClose, CanExecuteClose)); }
        }
        #endregion

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="regionManager">Injected parameter containing the PRISM region manager</param>
        /// <param name="eventAggregator">Injected parameter containing the PRISM event aggregator</param>
        [ImportingConstructor]
        protected WorkspaceViewModel(IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            RegionManager = regionManager;
            EventAggregator = eventAggregator;
        }

        /// <summary>
        /// Command that takes the Type of a view and either activates that view when it is
        /// already open in the main region or opens it.
        /// </summary>
        public ICommand RibbonButtonCommand
        {
            get
            {
                return _ribbonButtonCommand ?? (_ribbonButtonCommand =
                    new DelegateCommand<Type>(OnRibbonButtonClick, CanButtonClick));
            }
        }

        protected virtual void OnRibbonButtonClick(Type viewType)
        {
            //Search the current region to see if this view is already open
            var targetView = FindView(viewType);

            if (targetView == null)
            {
                OpenView(viewType);
                return;
            }

            //If it is open then just activate the tab
            RegionManager.Regions[MainRegionName].Activate(targetView);
        }

        protected virtual bool CanButtonClick(Type viewType)
        {
            return true;
        }

        /// <summary>
        /// Finds the view in the main region that is of the given type, or that implements it when the type is an interface.
        /// </summary>
        /// <param name="viewType">Type of the view.</param>
        /// <returns>The view, or null when it is not open.</returns>
        protected virtual object FindView(Type viewType)
        {
            return RegionManager.Regions[MainRegionName].Views.FirstOrDefault(v => v.GetType() == viewType || (viewType.IsInterface && viewType.IsInstanceOfType(v)));
        }

        protected virtual void OpenView(Type viewType)
        {
            OpenView(viewType, MainRegionName, (Action<NavigationResult>)null);
        }

        protected virtual void OpenView(Type viewType, string regionName, Action<NavigationResult> callback = null)
        {
            string nameSpace = $"{viewType.Namespace}.{viewType.Name}";

            if (callback == null)
            {
                RegionManager.RequestNavigate(regionName, new Uri(nameSpace, UriKind.RelativeOrAbsolute));
            }
            else
            {
                RegionManager.RequestNavigate(regionName, new Uri(nameSpace, UriKind.RelativeOrAbsolute), callback);
            }
        }

        /// <summary>
        /// Opens a new view go the specified region with the specified query parameters.
        /// </summary>
        /// <param name="viewType">Type of the view.</param>
        /// <param name="regionName">Name of the region.</param>
        /// <param name="parameters">The parameters.</param>
        protected virtual void OpenView(Type viewType, string regionName, NavigationParameters parameters)
        {
            RegionManager.RequestNavigate(regionName, new Uri(viewType.FullName, UriKind.RelativeOrAbsolute), parameters);
        }

        #region Navigation Aware & Closing Interfaces

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            if (navigationContext.Parameters["Remove"] != null && (string)navigationContext.Parameters["Remove"] == "true")
            {
                
                RemoveAllTabs();
            }

            var view = GetActiveView() as UserControl;

            //If the view needs to be notified of navigation, call it
            this.GetDataContextAs<INotifyLostFocus>(view)?.LosingFocus();
        }

        #endregion

        public virtual void OnImportsSatisfied()
        {
        }

        #region Closing Methods

        protected virtual void ExecuteClose(object view)
        {
            Type viewType = view is Type ? view as Type : view.GetType();

            if (CanCloseTab(viewType))
            {
                CloseTab(viewType);
            }
        }

        protected virtual bool CanExecuteClose(object view)
        {
            return true;
        }


        protected void CloseTab(System.Type viewType)
        {
            var region = RegionManager.Regions[MainRegionName];
            if (region != null)
            {
                var view = region.Views.FirstOrDefault(v => v.GetType() == viewType || viewType.IsInstanceOfType(v));

                if (view != null)
                    region.Remove(view);
            }
        }

        private bool CanCloseTab(Type viewType)
        {
            var view = GetView(viewType) as UserControl;

            var notifyLostFocusView = this.GetDataContextAs<INotifyLostFocus>(view);

            if (notifyLostFocusView == null)
                return true;

            notifyLostFocusView.VerifyCanClose(result =>
            {
                if (result)
                {
                    //this allows us to distinguish when a view is being closed prior to navigation
                    //in the case where we have navigation aware views.  This will assist in having
                    //these derivatives behaving as espected when FORCED to be closed due to a further
                    //navigation action coming from the client as they don't have the opportunity to
                    //chose not to navigate away to maintain state (TabControl state isn't aware
                    //of these prompts, this has to happen prior to navigation)
                    notifyLostFocusView.IsClosing = true;

                    CloseTab(viewType);
                }
            });

            return false;
        }

        #endregion

        protected virtual void RemoveAllTabs()
        {
            if (!RegionManager.Regions.ContainsRegionWithName(MainRegionName))
                return;

            var region = RegionManager.Regions[MainRegionName];
            foreach (var item in region.Views.ToList())
            {
                region.Remove(item);
            }
        }

        protected virtual object GetView(Type viewType)
        {
            return MainRegion?.Views.FirstOrDefault(v => v.GetType() == viewType);
        }

        protected object GetActiveView()
        {
            return MainRegion?.ActiveViews.FirstOrDefault();
        }

        protected TTypeOf GetDataContextAs<TTypeOf>(Type viewType)
            where TTypeOf : class
        {
            return GetView(viewType) is UserControl view ? view.DataContext as TTypeOf : default(TTypeOf);
        }

        protected TTypeOf GetDataContextAs<TTypeOf>(UserControl view)
            where TTypeOf : class
        {
            return view?.DataContext as TTypeOf;
        }

        protected Uri MakeNavigationUri(Type type, NavigationParameters query)
        {
            string queryString = string.Empty;
            if (query != null && !string.IsNullOrWhiteSpace(query.ToString()))
                queryString = query.ToString();

            return new Uri(string.Format("{0}{1}", type.FullName, queryString), UriKind.RelativeOrAbsolute);
        }
    }
}
