/*
 * Lets an ObservableCollection be changed off the UI thread. A subscriber owned by a
 * DispatcherObject on another thread has its change notice queued to that object's dispatcher, and
 * every other subscriber is called directly on the changing thread.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Threading;
using System.Collections.ObjectModel;

namespace Axis.WPF.Common.Helpers
{
    public class MtObservableCollection<T> : ObservableCollection<T>
    {
        public override event NotifyCollectionChangedEventHandler CollectionChanged;

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // Copied to a local so an unsubscribe between the null check and the loop can't leave
            // it null.
            NotifyCollectionChangedEventHandler eventHandler = CollectionChanged;
            if (eventHandler == null)
            {
                return;
            }

            Delegate[] delegates = eventHandler.GetInvocationList();
            foreach (NotifyCollectionChangedEventHandler handler in delegates)
            {
                DispatcherObject dispatcherObject = handler.Target as DispatcherObject;
                if (dispatcherObject != null)
                {
                    Dispatcher dispatcher = dispatcherObject.Dispatcher;
                    if (dispatcher != null && !dispatcher.CheckAccess())
                    {
                        NotifyCollectionChangedEventHandler eventHandler1 = handler;
                        // Queued handlers get a Reset rather than e, because by the time they run
                        // the collection may have changed again and e's items and indices could be
                        // out of date.
                        dispatcher.BeginInvoke(
                            (Action)(() =>
                                     eventHandler1.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset))),
                            DispatcherPriority.DataBind);
                        continue;
                    }
                }
                handler(this, e);
            }
        }
    }
}
