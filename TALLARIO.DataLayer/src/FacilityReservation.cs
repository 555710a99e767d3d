/*
 * Records one booking of a facility: which facility it is for, both as FacilityID and as the
 * Facility navigation reference, who reserved it, what it is for, and its start and end times,
 * plus company, store and audit fields. Every setter writes its backing field and then raises
 * PropertyChanged with the property's name. No setter validates its value or cross-checks it
 * against another property.
 */
namespace TALLARIO.DataLayer
{
    using TALLARIO.DataLayer.Interfaces;
    using System;

    public class FacilityReservation : DataLayerBase, IStandardFields, ICompanyStore
    {
        #region Backing Fields
        private int _FacilityReservationID;
        private int _CompanyID;
        private int _StoreID;
        private int _FacilityID;
        /// <summary>
        /// Reference fields have no initializer, so Employee and Facility read null until they are
        /// assigned or loaded.
        /// </summary>
        private Employee _Employee;
        private Facility _Facility;
        private int _ReservedBy;
        /// <summary>
        /// Starts as "" rather than null, so reading FacilityUse on a new reservation gives an
        /// empty string.
        /// </summary>
        private string _FacilityUse = string.Empty;
        /// <summary>
        /// Both times default to DateTime.MinValue until assigned. The setters accept any pair of
        /// values and never compare StartTime with EndTime.
        /// </summary>
        private DateTime _StartTime;
        private DateTime _EndTime;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        #endregion

        #region Constructors
        public FacilityReservation()
        {
        }
        #endregion

        #region INotifyPropertyChanged
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Skips the call when no handler is attached, because the event field is then null.
        /// </summary>
        private void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, e);
        }
        #endregion

        #region Properties
        public int FacilityReservationID
        {
            get { return this._FacilityReservationID; }
            set
            {
                this._FacilityReservationID = value;
                // The name literal must match the property exactly, or bound listeners will not
                // see the change. The event is raised on every assignment, whether or not the
                // value changed.
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FacilityReservationID"));
            }
        }

        public int CompanyID
        {
            get { return this._CompanyID; }
            set
            {
                this._CompanyID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CompanyID"));
            }
        }

        public int StoreID
        {
            get { return this._StoreID; }
            set
            {
                this._StoreID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StoreID"));
            }
        }

        public int FacilityID
        {
            get { return this._FacilityID; }
            set
            {
                this._FacilityID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FacilityID"));
            }
        }
        /// <summary>
        /// Plain int stored as given, with no lookup or range check here; it is separate from the
        /// Employee reference, and neither setter writes to the other.
        /// </summary>
        public int ReservedBy
        {
            get { return this._ReservedBy; }
            set
            {
                this._ReservedBy = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReservedBy"));
            }
        }

        public string FacilityUse
        {
            get { return this._FacilityUse; }
            set
            {
                this._FacilityUse = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FacilityUse"));
            }
        }

        /// <summary>
        /// Stored exactly as passed, with its DateTimeKind kept; no conversion or rounding happens
        /// in this class.
        /// </summary>
        public DateTime StartTime
        {
            get { return this._StartTime; }
            set
            {
                this._StartTime = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StartTime"));
            }
        }

        public DateTime EndTime
        {
            get { return this._EndTime; }
            set
            {
                this._EndTime = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("EndTime"));
            }
        }

        public int UpdateUserID
        {
            get { return this._UpdateUserID; }
            set
            {
                this._UpdateUserID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateUserID"));
            }
        }

        public DateTime UpdateDateTime
        {
            get { return this._UpdateDateTime; }
            set
            {
                this._UpdateDateTime = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateDateTime"));
            }
        }

        public string UpdateMachineName
        {
            get { return this._UpdateMachineName; }
            set
            {
                this._UpdateMachineName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateMachineName"));
            }
        }
        public bool Active
        {
            get { return this._Active; }
            set
            {
                this._Active = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Active"));
            }
        }

        /// <summary>
        /// Virtual so Entity Framework proxies can override it and load the related Employee
        /// lazily. Until then it returns whatever was last assigned, initially null.
        /// </summary>
        public virtual Employee Employee
        {
            get { return this._Employee; }
            set
            {
                this._Employee = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Employee"));
            }
        }
        /// <summary>
        /// Independent of FacilityID: assigning a Facility here does not update FacilityID, and
        /// setting FacilityID does not change this reference. Code that reads both must keep them
        /// consistent itself.
        /// </summary>
        public virtual Facility Facility
        {
            get { return this._Facility; }
            set
            {
                this._Facility = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Facility"));
            }
        }


        #endregion
    }
}
