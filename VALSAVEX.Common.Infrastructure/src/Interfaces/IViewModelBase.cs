/*
 * Shows a blocking modal with a message, optional work delegate, progress flag and close callback,
 * and hides it again.
 */
using System;

namespace VALSAVEX.Common.Infrastructure.Interfaces
{
    public interface IViewModelBase
    {
        void ShowBlockingModal(string message, Action BlockedModalWork = null, bool showProgress = false,Action callbackAfterClose=null);
        void HideBlockingModal();
    }
}
