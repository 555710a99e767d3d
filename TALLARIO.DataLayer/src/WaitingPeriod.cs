/*
 * Holds one rule record for a company and store: a firearm type as free text, an optional
 * duration, two optional flags, seven independent weekday-closed flags, audit fields and a lazily
 * created set of WaitingPeriodDetail rows. Each setter stores its value unchanged and raises
 * PropertyChanged under the property's name. No code here computes a date from Duration or from
 * the closed days; it only carries the values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class WaitingPeriod : DataLayerBase
    {
        public WaitingPeriod()
        {
        }
        #region Component Model
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invokes handlers only when some are attached. The lazy creation of WaitingPeriodDetails
        /// raises no event through here.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        #endregion
        #region Properties
        int _WaitingPeriodID;
        public int WaitingPeriodID
        {
            get 
            {
                return _WaitingPeriodID;
            }
            set 
            {
                _WaitingPeriodID = value;
                // Event names are string literals; renaming a property without updating its
                // literal leaves listeners keyed on the old name silent.
                OnPropertyChanged(new PropertyChangedEventArgs("WaitingPeriodID"));
            }
        }
        int _CompanyID;
        public int CompanyID
        {
            get 
            {
                return _CompanyID;
            }
            set 
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }
        int _StoreID;
        public int StoreID
        {
            get 
            {
                return _StoreID;
            }
            set 
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }
        /// <summary>
        /// Free text that defaults to string.Empty. Nothing restricts it to a fixed set of values,
        /// so any lookup on it depends on the exact string content, including case and spacing.
        /// </summary>
        string _FirearmType = string.Empty;
        public string FirearmType
        {
            get 
            {
                return _FirearmType;
            }
            set 
            {
                _FirearmType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirearmType"));
            }
        }
        /// <summary>
        /// Nullable, so null stays distinct from zero. The unit is not fixed by this class and no
        /// range check applies, so negative values are stored as given.
        /// </summary>
        int? _Duration;
        public int? Duration
        {
            get 
            {
                return _Duration;
            }
            set 
            {
                _Duration = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Duration"));
            }
        }
        /// <summary>
        /// Both flags are bool? and have three states. This class gives null no meaning of its own,
        /// so readers must decide how to treat it, for example with GetValueOrDefault().
        /// </summary>
        bool? _DayOfSaleExcluded;
        public bool? DayOfSaleExcluded
        {
            get 
            {
                return _DayOfSaleExcluded;
            }
            set 
            {
                _DayOfSaleExcluded = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DayOfSaleExcluded"));
            }
        }
        bool? _DoNotAllowExceptions;
        public bool? DoNotAllowExceptions
        {
            get 
            {
                return _DoNotAllowExceptions;
            }
            set 
            {
                _DoNotAllowExceptions = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DoNotAllowExceptions"));
            }
        }
        /// <summary>
        /// The seven day flags are plain bools that default to false on a new instance, so no day
        /// is marked closed until one is set. They are independent, and any combination is
        /// accepted, including all seven set to true.
        /// </summary>
        bool _SundayClosed;
        public bool SundayClosed
        {
            get 
            {
                return _SundayClosed;
            }
            set 
            {
                _SundayClosed = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SundayClosed"));
            }
        }
        bool _MondayClosed;
        public bool MondayClosed
        {
            get 
            {
                return _MondayClosed;
            }
            set 
            {
                _MondayClosed = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MondayClosed"));
            }
        }
        bool _TuesdayClosed;
        public bool TuesdayClosed
        {
            get 
            {
                return _TuesdayClosed;
            }
            set 
            {
                _TuesdayClosed = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TuesdayClosed"));
            }
        }
        bool _WednesdayClosed;
        public bool WednesdayClosed
        {
            get 
            {
                return _WednesdayClosed;
            }
            set 
            {
                _WednesdayClosed = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WednesdayClosed"));
            }
        }
        bool _ThursdayClosed;
        public bool ThursdayClosed
        {
            get 
            {
                return _ThursdayClosed;
            }
            set 
            {
                _ThursdayClosed = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ThursdayClosed"));
            }
        }
        bool _FridayClosed;
        public bool FridayClosed
        {
            get 
            {
                return _FridayClosed;
            }
            set 
            {
                _FridayClosed = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FridayClosed"));
            }
        }
        bool _SaturdayClosed;
        public bool SaturdayClosed
        {
            get 
            {
                return _SaturdayClosed;
            }
            set 
            {
                _SaturdayClosed = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SaturdayClosed"));
            }
        }
        bool _Active;
        public bool Active
        {
            get 
            {
                return _Active;
            }
            set 
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }
        /// <summary>
        /// Callers set the audit values; nothing here fills in the user, time or machine name when
        /// another property changes.
        /// </summary>
        int _UpdateUserID;
        public int UpdateUserID
        {
            get 
            {
                return _UpdateUserID;
            }
            set 
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }
        DateTime _UpdateDateTime;
        public DateTime UpdateDateTime
        {
            get 
            {
                return _UpdateDateTime;
            }
            set 
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }
        string _UpdateMachineName = string.Empty;
        /// <summary>
        /// Starts as string.Empty but the setter accepts null.
        /// </summary>
        public string UpdateMachineName
        {
            get 
            {
                return _UpdateMachineName;
            }
            set 
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }
        ICollection<WaitingPeriodDetail> _WaitingPeriodDetails;
        public virtual ICollection<WaitingPeriodDetail> WaitingPeriodDetails
        {
            // Created on first read whenever the field is null, so the getter never returns null,
            // even after null was assigned. The creation does not raise PropertyChanged.
            get 
            {
                if (_WaitingPeriodDetails == null)
                    _WaitingPeriodDetails = new HashSet<WaitingPeriodDetail>();
                return _WaitingPeriodDetails;
            }
            set 
            {
                _WaitingPeriodDetails = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WaitingPeriodDetails"));
            }
        }
        #endregion
    }
}
