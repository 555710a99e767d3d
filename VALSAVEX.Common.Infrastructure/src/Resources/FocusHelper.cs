using System.Windows;

namespace VALSAVEX.Common.Infrastructure.Resources
{
    /// <summary>
    /// Provides static methods for controlling focus on WPF controls.
    /// </summary>
    /// <remarks>
    /// These methods should be used whenever possible instead of control.Focus().
    /// The control.Focus() method sets the WPF "logical focus" but not the underlying Win32
    /// Input Focus. On the surface this isn't a problem, but when one considers WPF popups,
    /// one realizes you shouldn't use WPF Focus() to close a popup and transfer focus back to
    /// its parent, and you run the risk of "stranding" your popup if you do.
    /// </remarks>
    public static class FocusHelper
    {
        /// <summary>
        /// Sets the focus to the specified WPF UIElement.
        /// </summary>
        /// <remarks>
        /// The Focus is set asynchronously, to avoid problems with modal Dialogs/Windows, specifically
        /// problems when the dialog is opened by a control that takes focus when released (such as a Button).
        /// </remarks>
        /// <param name="element">The <see cref="UIElement"/> to receive focus.</param>
        public static void Focus(UIElement element)
        {
            // A thread-pool hop followed by a blocking Invoke back to the UI thread runs the focus
            // change in a later dispatcher turn, after the current input handling has finished.
            // The element must therefore stay alive and tied to its dispatcher until then.
            System.Threading.ThreadPool.QueueUserWorkItem(queuedElement => {
                // Calling both methods sets logical focus and keyboard focus, as the class remarks
                // explain.
                UIElement elem = (UIElement)queuedElement; elem.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new MethodInvoker(() => { elem.Focus(); System.Windows.Input.Keyboard.Focus(elem); })); }, element);
        }

        /// <summary>
        /// Same deferred focus as Focus, followed by selecting all the text; the element is cast to
        /// TextBox without a check, so a TextBox is expected here.
        /// </summary>
        public static void FocusAndSelectAll(UIElement element)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(queuedElement => {
                UIElement elem = (UIElement)queuedElement;
                elem.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new MethodInvoker(() => {
                    elem.Focus();
                    System.Windows.Input.Keyboard.Focus(elem);
                    var control = element as System.Windows.Controls.TextBox;
                    control.SelectAll();
                }));
            }, element);
        }


        /// <summary>
        /// A parameterless delegate, so a lambda can be handed to Dispatcher.Invoke, which takes a
        /// Delegate.
        /// </summary>
        private delegate void MethodInvoker();

    }
}
