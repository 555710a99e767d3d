/*
 * Defines a Prism pub-sub event whose payload names a ribbon button and gives its enabled state
 * and text.
 */
using System;
using Prism.Events;

namespace VALSAVEX.Common.Infrastructure.Events
{
    public class RibbonButtonDisabledEvent : PubSubEvent<RibbonButtonDisabledEventArgs>
    {
        
    }

    public class RibbonButtonDisabledEventArgs : EventArgs
    {
        public string ButtonName { get; set; }
        public bool IsEnabled { get; set; }
        public string ButtonText { get; set; }
    }
}
