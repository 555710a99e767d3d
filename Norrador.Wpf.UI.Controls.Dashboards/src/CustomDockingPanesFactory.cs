/*
 * Places panes for RadDocking by the group name held in each pane's Tag. AddPane looks for the
 * first split item whose control name contains the tag, first adding four new split containers
 * with groups named Bottom, Top, Left and Right when required, and moves the pane into that group;
 * when no group is found it falls back to the base behaviour. RemovePane clears a pane's data
 * context, content and serialization tag before detaching it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Docking;

namespace Norrador.Wpf.UI.Controls.Dashboards
{
    /// <summary>
    /// Custom class used by RadDocking in order to Dynamically Create necessary containers based on DefaultGroup datacontext.
    /// Designed to remove and add Panes to panes in order to serailze the data correctly.
    /// </summary>
    public class CustomDockingPanesFactory : DockingPanesFactory
    {
        #region Methods

        protected override void AddPane(RadDocking radDocking, RadPane pane)
        {
            // A null Tag becomes empty, and an empty tag is contained in every name, so it matches
            // the first split item.
            if(pane.Tag == null) pane.Tag = string.Empty;

            var tag = pane.Tag.ToString();

            //If the Panelsplit doesnt exist then rebuild the default panels
            if(radDocking.SplitItems.ToList().FirstOrDefault(i => i.Control.Name.Contains(tag)) == null)
            {
                // This runs only when no split item matches the tag, so the four default split
                // containers are added when required rather than for every tagged pane.
                radDocking = RefreshDefaultGroups(radDocking);
            }

            // Contains rather than equality lets "Left" match both a created "Left" group and a
            // name such as "LeftPaneGroup"; a match that is not a RadPaneGroup gives null and
            // takes the base path.
            var group = radDocking.SplitItems.ToList().FirstOrDefault(i => i.Control.Name.Contains(tag)) as RadPaneGroup;

            if(group != null)
            {
                //remove from current parent 
                var parent = pane.Parent as RadPaneGroup;
                // The pane leaves its current group first so it never sits in two groups' Items at
                // once.
                if(parent != null && parent.Items.Contains(pane))
                {
                    parent.Items.Remove(pane);
                }

                group.Items.Add(pane);
            }
            else
            {
                base.AddPane(radDocking, pane);
            }
        }

        private RadDocking RefreshDefaultGroups(RadDocking radDocking)
        {
            //Create the 4 Default Panels
            //Bottom
            var bottomSplit = new RadSplitContainer
            {
                InitialPosition = DockState.DockedBottom
            };
            var bottomPaneGroup = new RadPaneGroup
            {
                Name = "Bottom"
            };
            bottomSplit.Items.Add(bottomPaneGroup);

            //Top
            var topSplit = new RadSplitContainer
            {
                InitialPosition = DockState.DockedTop
            };
            var topPanegroup = new RadPaneGroup()
            {
                Name = "Top"
            };
            topSplit.Items.Add(topPanegroup);

            //Left
            var leftSplit = new RadSplitContainer
            {
                InitialPosition = DockState.DockedLeft
            };
            var leftPaneGroup = new RadPaneGroup
            {
                Name = "Left"
            };
            leftSplit.Items.Add(leftPaneGroup);

            //Right
            var rightSplit = new RadSplitContainer
            {
                InitialPosition = DockState.DockedRight
            };
            var rightPaneGroup = new RadPaneGroup
            {
                Name = "Right"
            };
            rightSplit.Items.Add(rightPaneGroup);

            //Add new default groups to docking container
            radDocking.Items.Add(bottomSplit);
            radDocking.Items.Add(topSplit);
            radDocking.Items.Add(leftSplit);
            radDocking.Items.Add(rightSplit);

            return radDocking;
        }

        protected override void RemovePane(RadPane pane)
        {
            // Clearing the serialization tag means the detached pane no longer matches entries of
            // a saved layout.
            pane.DataContext = null;
            pane.Content = null;
            pane.ClearValue(RadDocking.SerializationTagProperty);
            pane.RemoveFromParent();
        }

        #endregion
    }
}
