namespace VALSAVEX.Common.Infrastructure
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.Threading;
  using System.Threading.Tasks;
  using System.Windows;
  using System.Windows.Input;

  using FenveNor.Services.Core.Configuration;

  using AxisConstantLibrary;
  using AxisExceptionTypes;
  using AxisExceptionTypes.Accounting;

  using VALSAVEX.Common.Infrastructure.Dialogs;
  using VALSAVEX.Common.Infrastructure.Interfaces;
  using VALSAVEX.Common.Infrastructure.MVVMSupport;
  using VALSAVEX.Common.Infrastructure.Services;

  using Microsoft.Practices.ServiceLocation;

  using Prism;
  using Prism.Mvvm;

  using Axis.Shared.Common.Helpers;

  using Axis.WPF.Common.Helpers;

  /// <summary>
  /// ViewModel base class.
  /// </summary>
  public class ViewModelBase : BindableBase, IActiveAware, IViewModelBase
  {
    public event EventHandler IsActiveChanged = (a, b) => { };

    #region Class Variables

    /// <summary>
    /// This is the task scheduler used throughout Axis WPF. It uses the current synchronization context to ensure that all
    /// task continuations work on the main UI thread. NOTE: This cannot be a singleton instance due to the current
    /// synchronization context needing to be determined at application startup. Because all instances of ViewModelBase inherit
    /// from this class, we can wrap the creation of the <see cref="Scheduler">TaskScheduler</see> in a static constructor to
    /// prevent constructor errors.
    /// </summary>
    private static readonly TaskScheduler Scheduler;
    /// <summary>
    /// Resolved during field initialization, so a service locator must be configured before any
    /// view model is constructed.
    /// </summary>
    protected readonly IEmployeeSettings _employeeSettings = ServiceLocator.Current.GetInstance<IEmployeeSettings>();
    protected readonly ICompanyStoreSettings _companyStoreSettings = ServiceLocator.Current.GetInstance<ICompanyStoreSettings>();
    protected UserContext _userContext;
    private bool _isBusy;
    private string _isBusyText;
    private bool _isActive;
    private IDialogService _baseDialogService;
    private BlockingDialogViewModel _blockingDialogVm;
    private bool _initialFocusFieldIsSet;
    private bool _isVisible;

    private bool _refreshDataInBackgroundThread = true;
    private bool _refreshDataOnActiveChanged;
    private DelegateCommand _refreshDataCommand;
    private ICommand _helpPageCommand;

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes the static members of the <see cref="ViewModelBase"/> class.
    /// </summary>
    static ViewModelBase()
    {
      try
      {
        // Get the current sync context the UI thread is running on.
        Scheduler = TaskScheduler.FromCurrentSynchronizationContext();
      }
      catch (InvalidOperationException)
      {
        // With no synchronization context at type initialization (for example outside the UI
        // thread), continuations run on whatever scheduler is current, so they are not guaranteed
        // to reach the UI thread.
        Scheduler = TaskScheduler.Current;
      }
    }

    #endregion

    #region Service Property Accesors

    /// <summary>
    /// Gets the current user context so we can get instance information from core and database services.
    /// </summary>
    public UserContext UserContext => _userContext ?? (_userContext = ServiceLocator.Current.GetInstance<UserContext>());

    #endregion

    #region Property Definitions

    /// <summary>
    /// Gets the SynchronizationContext task scheduler. Using this in WPF/Silverlight will force continuations to run on the UI
    /// thread.
    /// </summary>
    public TaskScheduler TaskScheduler => Scheduler;

    public bool IsBusy
    {
      get
      {
        return _isBusy;
      }
      set
      {
        SetProperty(ref _isBusy, value);
      }
    }

    public string IsBusyText
    {
      get
      {
        return _isBusyText;
      }

      set
      {
        SetProperty(ref _isBusyText, value);
      }
    }

    /// <summary>
    /// Gets or sets the BaseDialogService with an IDialogService interface.
    /// </summary>
    public IDialogService BaseDialogService
    {
      // Resolved lazily so tests or derived classes can assign a different dialog service before
      // first use.
      get { return _baseDialogService ?? (_baseDialogService = ServiceLocator.Current.GetInstance<IDialogService>()); }
      set { _baseDialogService = value; }
    }

    /// <summary>
    /// Gets the blocking dialog reference.
    /// </summary>
    public BlockingDialogViewModel BlockingDialogVM
    {
      // Created lazily and then reused, so every blocking modal shown by this instance shares one
      // dialog model; a new message overwrites the previous one.
      get { return _blockingDialogVm ?? (_blockingDialogVm = new BlockingDialogViewModel()); }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the current view model is active/displayed.
    /// </summary>
    public bool IsActive
    {
      get
      {
        return _isActive;
      }

      set
      {
        if (_isActive == value)
        {
          return;
        }

        _isActive = value;
        // Raised before the refresh so listeners see the new active state first; the event is
        // initialized to an empty handler, so it never needs a null check.
        IsActiveChanged(this, EventArgs.Empty);

        // Refresh only on a transition to active; deactivation and repeated sets of the same value
        // never trigger it. CanExecute returns false while IsBusy, so activating during a refresh
        // does not start a second one.
        if (value && RefreshDataOnActiveChanged && RefreshDataCommand.CanExecute() && RefreshDataCommand.CanExecute())
        {
          RefreshDataCommand.Execute();
        }
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Shows a blocking modal dialog to the user.
    /// </summary>
    /// <param name="message">The message to display to the user.</param>
    /// <param name="blockedModalWork">The work that gets execute within the modal. If null, the blocked modal will work until
    /// you close it.</param>
    /// <param name="showProgress">If true, shows the progress bar, otherwise, does not display the progress bar.</param>
    /// <param name="callbackAfterClose">The call back after close.</param>
    public void ShowBlockingModal(string message, Action blockedModalWork = null, bool showProgress = false, Action callbackAfterClose = null)
    {
      BlockingDialogVM.Message = message;
      BlockingDialogVM.IsProgressVisible = showProgress;

      // The dialog is shown before the work is queued so the user is blocked first; UpdateLayout
      // forces the dialog to render before the work starts.
      BaseDialogService.ShowModalDialog(BlockingDialogVM, callbackAfterClose ?? (() => { }));
      Application.Current.MainWindow.UpdateLayout();

      // If we have a method to be called within the modal, execute it.
      if (blockedModalWork != null)
      {
        ThreadManager ThreadManager = ServiceLocator.Current.GetInstance<ThreadManager>();

        // The work runs later on another thread; exceptions are caught and shown without hiding
        // the blocking modal, with a close button.
        ThreadManager.RegisterWaitForSingleObject(
          () =>
            {
              try
              {
                blockedModalWork();
              }
              catch (Exception exception)
              {
                // Ooops, get the exception message after the work in the blocked modal was done.
                this.ShowErrorMessageDialog(exception, false, true);
              }
            }, this, TimeSpan.FromMilliseconds(100));
      }
    }

    /// <summary>
    /// Shows a blocking modal dialog to the user.
    /// </summary>
    /// <param name="message">The message to display to the user.</param>
    /// <param name="blockedModalWork">The work that gets execute within the modal. If null, the blocked modal will work until
    /// you close it.</param>
    public void ShowBlockingSecondModal(string message, Action blockedModalWork = null)
    {
      BlockingDialogVM.Message = message;

      BaseDialogService.ShowSecondModalDialog(BlockingDialogVM, () => { });
      Application.Current.MainWindow.UpdateLayout();

      // If we have a method to be called within the modal, execute it.
      if (blockedModalWork != null)
      {
        // The event is never signaled, so the callback fires only after the 100 ms timeout;
        // executeOnlyOnce true makes it run a single time.
        ThreadPool.RegisterWaitForSingleObject(
          new AutoResetEvent(false),
          (state, timeout) =>
            {
              try
              {
                blockedModalWork();
              }
              catch (Exception exception)
              {
                // Ooops, get the exception message after the work in the blocked modal was done.
                this.ShowErrorMessageDialog(exception, false, true);
              }
            }, this, TimeSpan.FromMilliseconds(100), true);
      }
    }

    /// <summary>
    /// Hides the blocking modal.
    /// </summary>
    public void HideBlockingModal()
    {
      BlockingDialogVM.CloseCommand.Execute(null);
    }

    /// <summary>
    /// Used to display missing map error dialog box.
    /// </summary>
    /// <param name="missingMapList">The missing map list.</param>
    /// <param name="hideBlockingDialog">if set to <c>true</c> [hide blocking dialog].</param>
    /// <param name="showWithClose">if set to <c>true</c> [show with close].</param>
    public void ShowMissingMapErrorMessageDialog(List<MissingMappingException.MisssingMappingInformation> missingMapList, bool hideBlockingDialog = true, bool showWithClose = false)
    {
      MissingMappingException ex = new MissingMappingException(missingMapList);
      ShowErrorMessageDialog(ex, hideBlockingDialog, showWithClose);
    }

    /// <summary>
    /// Used to display an accounting error dialog box.
    /// </summary>
    /// <param name="customError">The custom error.</param>
    /// <param name="hideBlockingDialog">if set to <c>true</c> [hide blocking dialog].</param>
    /// <param name="showWithClose">if set to <c>true</c> [show with close].</param>
    public void ShowAccountingErrorMessageDialog(string customError, bool hideBlockingDialog = true, bool showWithClose = false)
    {
      MissingMappingException ex = new MissingMappingException(customError);
      ShowErrorMessageDialog(ex, hideBlockingDialog, showWithClose);
    }

    /// <summary>
    /// Used to display an error dialog box with a custom message and exception type.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <param name="hideBlockingDialog">if set to <c>true</c> [hide blocking dialog].</param>
    public void ShowErrorMessageDialog(string message, bool hideBlockingDialog = true, bool showWithClose = false)
    {
      if (hideBlockingDialog)
      {
        // Hiding first keeps the blocking dialog from remaining stacked behind the error dialog.
        this.HideBlockingModal();
      }

      var modal = new ErrorDialogViewModel { Message = message, IsCloseVisible = showWithClose };

      BaseDialogService.ShowModalDialog(modal, () => { });
    }

    /// <summary>
    /// Used to display an error dialog box with an exception type.
    /// </summary>
    /// <param name="exception">The exception.</param>
    /// <param name="hideBlockingDialog">if set to <c>true</c> [hide blocking dialog].</param>
    public void ShowErrorMessageDialog(Exception exception, bool hideBlockingDialog = true, bool showWithClose = false)
    {
      if (hideBlockingDialog)
      {
        this.HideBlockingModal();
      }

      ExceptionBase axisException;
      // If conversion fails, axisException stays null and the original exception message is shown
      // unchanged.
      ExceptionHelper.TryConvertToAxisException(exception, out axisException);
      if (axisException != null)
      {
        // For converted exceptions the caller's showWithClose is overridden: the close button
        // appears only for HardSecurity severity.
        showWithClose = axisException.SeverityLevel == ExceptionSeverityLevel.HardSecurity;
        exception = axisException;
      }

      var modal = new ErrorDialogViewModel { Message = exception.Message, IsCloseVisible = showWithClose };

      BaseDialogService.ShowModalDialog(modal, () => { });
    }

    /// <summary>
    /// Shows a blocking modal with loading indicator.
    /// </summary>
    /// <param name="blockedModalWork">The blocked modal work.</param>
    /// <param name="callbackAfterClose">The callback after close.</param>
    /// <param name="message">The message.</param>
    public void ShowBlockingModalWithProgress(Action blockedModalWork, Action callbackAfterClose = null, string message = "Loading...Please Wait.")
    {
      this.ShowBlockingModal(
        message,
        () =>
          {
            blockedModalWork();
            // The work runs off the UI thread and only the hide is marshalled back. If the work
            // throws, the hide is skipped, but the error handler in ShowBlockingModal still shows
            // the error dialog over the blocking one.
            Application.Current.Dispatcher.Invoke((this.HideBlockingModal));
          }, true, callbackAfterClose);
    }

    /// <summary>
    /// Shows a blocking modal with loading indicator.
    /// </summary>
    /// <param name="blockedModalWork">The blocked modal work.</param>
    /// <param name="callbackAfterClose">The callback after close.</param>
    /// <param name="message">The message.</param>
    public void ShowBlockingModal(Action blockedModalWork, Action callbackAfterClose = null, string message = "Loading...Please Wait.")
    {
      this.ShowBlockingModal(
        message,
        () =>
        Application.Current.Dispatcher.Invoke(
          () =>
            {
              blockedModalWork();
              this.HideBlockingModal();
            }), true, callbackAfterClose);
    }

    /// <summary>
    /// For Loading Indicator.
    /// </summary>
    /// <param name="action">Action to execute on.</param>
    public void ShowLoadingIndicator(Action action)
    {
      IsBusy = true;

      BackgroundWorker worker = new BackgroundWorker();
      worker.DoWork += (o, a) =>
                           {
                             try
                             {
                               // The action runs on the UI thread, so the worker only defers it;
                               // the UI stays unresponsive while the action runs. Invoke rethrows
                               // the action's exception here, so the catch clears IsBusy on
                               // failure.
                               Application.Current.Dispatcher.Invoke(
                                 () =>
                                   {
                                     action();
                                     IsBusy = false;
                                   });
                             }
                             catch (Exception)
                             {
                               IsBusy = false;
                             }
                           };
      worker.RunWorkerAsync();
    }

    public virtual void SetInitialFocus()
    {
      InitialFocusFieldIsSet = true;
    }

    public bool InitialFocusFieldIsSet
    {
      get
      {
        return this._initialFocusFieldIsSet;
      }

      set
      {
        this.SetProperty(ref this._initialFocusFieldIsSet, value);
      }
    }

    /// <summary>
    /// Gets/sets whether this view is loaded.
    /// </summary>
    public bool IsVisible
    {
      get
      {
        return this._isVisible;
      }
      set
      {
        // Always raises the change notification and VisibleChanged, even when the value is
        // unchanged.
        this._isVisible = value;
        OnPropertyChanged("IsVisible");
        VisibleChanged();
      }
    }

    protected virtual void VisibleChanged()
    {
      return;
    }

    /// <summary>
    /// Gets or sets whether to refresh the data in the UI thread or a background thread. The default is true, which will put
    /// the data refresh into a background thread.
    /// </summary>
    public bool RefreshDataInBackgroundThread
    {
      get
      {
        return _refreshDataInBackgroundThread;
      }
      set
      {
        SetProperty(ref _refreshDataInBackgroundThread, value);
      }
    }

    /// <summary>
    /// If set, then we refresh the data when the view model gets activated.
    /// </summary>
    public bool RefreshDataOnActiveChanged
    {
      get
      {
        return _refreshDataOnActiveChanged;
      }
      set
      {
        SetProperty(ref _refreshDataOnActiveChanged, value);
      }
    }

    public DelegateCommand RefreshDataCommand => _refreshDataCommand
                                                 ?? (_refreshDataCommand = new DelegateCommand(BaseRefreshData, CanRefreshData));

    private void BaseRefreshData()
    {
      // IsBusy is set before the work starts so CanRefreshData blocks re-entry; every path below
      // clears it and raises CanExecuteChanged so bound buttons re-enable.
      IsBusy = true;
      if (RefreshDataInBackgroundThread)
      {
        // DoRefreshData runs on a thread pool thread, so overrides must not touch UI-bound objects
        // directly; the continuation runs on TaskScheduler so resetting IsBusy and calling
        // UpdateLayout happen on the UI thread when the scheduler was captured there.
        Task.Factory.StartNew(DoRefreshData).ContinueWith(
          task =>
            {
              // A faulted refresh clears busy like a successful one and then shows the error with a
              // close button, as ShowBlockingModal does; the exception is not rethrown.
              if (task.IsFaulted)
              {
                IsBusy = false;
                RefreshDataCommand.RaiseCanExecuteChanged();
                ShowErrorMessageDialog(task.Exception.GetBaseException(), false, true);
              }
              else
              {
                IsBusy = false;
                RefreshDataCommand.RaiseCanExecuteChanged();
              }

              Application.Current.MainWindow.UpdateLayout();
            }, TaskScheduler);
      }
      else
      {
        // Synchronous path: the UI thread is held for the whole refresh; an exception from
        // DoRefreshData still clears IsBusy and then propagates.
        try
        {
          DoRefreshData();
        }
        finally
        {
          IsBusy = false;
          RefreshDataCommand.RaiseCanExecuteChanged();
        }
        Application.Current.MainWindow.UpdateLayout();
      }
    }

    /// <summary>
    /// Default is empty, but can be overridden with the REFRESH method that gets called from the RefreshDataCommand.
    /// </summary>
    protected virtual void DoRefreshData()
    {
    }

    /// <summary>
    /// Default is the baser, which gets called from the RefreshDataCommand.
    /// </summary>
    /// <returns></returns>
    protected virtual bool CanRefreshData()
    {
      // Derived classes that override this should keep the busy check, or overlapping refreshes
      // become possible.
      return !IsBusy;
    }

    #endregion

    #region Help Page Functionality

    public ICommand HelpPageCommand => _helpPageCommand
                                       ?? (_helpPageCommand = new DelegateCommand<string>(DisplayHelpPage));

    private static void DisplayHelpPage(string page)
    {
      // A non-empty page name is appended as a fragment to open that topic; null or empty opens
      // the guide's start page.
      if (!string.IsNullOrEmpty(page))
      {
        Process.Start("http://www.renmelor.com/supportpublic/AXIS_OnlineGuide/AXIS_OnlineGuide.htm#DC/" + page);
        return;
      }

      Process.Start("http://www.renmelor.com/supportpublic/AXIS_OnlineGuide/AXIS_OnlineGuide.htm");
    }

    #endregion
  }
}
