/*
 * Keeps a received item's cost in step with the costs of its serial items. A cost change on any
 * hooked child, or an add to the collection, makes ParentNotification tell the parent to recompute
 * and flag whether the children's costs differ. Synchonize goes the other way: it pushes the
 * parent's cost down to every child, but only while all children already share one cost. Children
 * and Parent are shared by every handler, and items join through AddCostSynchronizedItem or the
 * collection's change handler.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace UIModels
{
    public class CostSyncrhonizer
    {
        private readonly ObservableCollection<ReceivedSerialItem> Children;

        private ReceivedItem Parent;

        /// <summary>
        /// Children holds the parent's collection instance, which the parent keeps for its whole
        /// life: setting ReceivedSerialItems replaces its contents and re-runs Init on it.
        /// </summary>
        public CostSyncrhonizer(ReceivedItem parent)
        {
            Parent = parent;
            Children = parent.ReceivedSerialItems;
            // Init is called only from this handler, so children are hooked only after the parent
            // raises a ReceivedSerialItems change.
            parent.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == "ReceivedSerialItems")
                {
                    Init();
                    ParentNotification();
                }
            };
        }

        public void Synchonize()
        {
            // If the children's costs differ, the parent cost is not pushed down, so per-item
            // costs survive. The parent is still notified either way.
            if (AllChildrenHaveSameCost)
                NotifyChildren();

            ParentNotification();
        }

        private void Init()
        {
            Children.CollectionChanged += (sender, args) =>
            {
                if (args.NewItems != null)
                    foreach (var n in args.NewItems)
                        AttachParentNotification(n as ReceivedSerialItem);

                ParentNotification();
            };
            foreach (var i in Children)
                i.PropertyChanged += NotifyParent;
        }

        private void AttachParentNotification(ReceivedSerialItem serialItem)
        {
            // Removing before adding leaves exactly one NotifyParent subscription per item, so
            // re-adding an item does not fire it twice per change.
            serialItem.PropertyChanged -= NotifyParent;
            serialItem.PropertyChanged += NotifyParent;
        }

        public void NotifyChildren()
        {
            var cost = Parent.Cost;
            foreach (var child in Children)
            {
                child.ParentChangedCost(cost);
                // Unit cost becomes read-only on every child while the parent is a multistore
                // transfer out.
                child.CanEditUnitCost = !Parent.IsMultistoreTransferOut;
            }
        }

        private Boolean AllChildrenHaveSameCost
        {
            // With no children, All returns true without calling First, so an empty collection
            // counts as having one shared cost.
            get { return Children.All(rsi => rsi.Cost == Children.First().Cost); }
        }

        private void NotifyParent(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Cost")
                ParentNotification();
        }
        private void ParentNotification()
        {
            Parent.SerialItemChangedCost();
            Parent.SerialItemsHaveDifferentCost = !AllChildrenHaveSameCost;
        }

        public void AddCostSynchronizedItem(ReceivedSerialItem receivedSerialItem)
        {
            // Removing first means a re-added item is held once and moves to the end.
            Children.Remove(receivedSerialItem);
            AttachParentNotification(receivedSerialItem);
            Children.Add(receivedSerialItem);
            ParentNotification();
        }
        public Decimal GetParentCost()
        {
            // Missing child costs count as zero. For example, costs 10, null and 20 give (10 + 0 +
            // 20) / 3 = 10. With no children, the parent's own cost is returned.
            return Children.Any() ? Children.Average(x => x.Cost ?? 0) : Parent.Cost;
        }

        public void RemoveCostSynchronizedItem(ReceivedSerialItem rsi)
        {
            // Unsubscribing first stops the removed item's later cost changes from reaching the
            // parent.
            rsi.PropertyChanged -= NotifyParent;
            Children.Remove(rsi);
            ParentNotification();
        }
    }
}
