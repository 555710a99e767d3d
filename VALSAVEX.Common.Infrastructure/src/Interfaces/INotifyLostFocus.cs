/*
 * Lets a view model react to losing focus and report, through a bool callback, whether closing may
 * go ahead.
 */
using System;

namespace VALSAVEX.Common.Infrastructure.Interfaces
{
    public interface INotifyLostFocus
    {
        bool IsClosing { get; set; }
        void LosingFocus();
        void VerifyCanClose(Action<bool> executeAction);
   }
}
