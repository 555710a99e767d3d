/*
 * Defines a Prism pub-sub event whose payload carries a list of selected PADRCD filters and an
 * enabled flag.
 */
using System;
using System.Collections.Generic;
using Prism.Events;
using VALSAVEX.Common.Infrastructure.Models;

namespace VALSAVEX.Common.Infrastructure.Events
{
    public class PADSelectedFilterEvent : PubSubEvent<PADSelectedFilterEventArgs>
    {
    }

    public class PADSelectedFilterEventArgs : EventArgs
    {
        List<PADRCD> _selectedFilters;
        public List<PADRCD> SelectedFilters
        {
            // While the backing field is null, each read returns a new empty list that is not
            // stored, so items added to it are not kept.
            get
            {
                if (_selectedFilters == null)
                {
                    return new List<PADRCD>();
                }

                return _selectedFilters;
            }
            set
            {
                _selectedFilters = value;
            }
        }

        public bool IsEnabled { get; set; }
    }
}
