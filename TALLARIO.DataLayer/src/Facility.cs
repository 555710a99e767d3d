/*
 * Holds one bookable facility of a store as a change-notifying record. Each property setter writes
 * its private backing field and then raises PropertyChanged with that property's name. The
 * reservations collection is created on first read, so callers can add to it without checking for
 * null.
 */
namespace TALLARIO.DataLayer
{
    using TALLARIO.DataLayer.Interfaces;
    using System;
    using System.Collections.Generic;

    public class Facility : DataLayerBase, IStandardFields, ICompanyStore
    {
        #region Backing Fields
        private int _FacilityID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// Starts as an empty string rather than null, so a newly constructed facility reads ""
        /// here; the setter still accepts null.
        /// </summary>
        private string _FacilityName = string.Empty;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        private ICollection<FacilityReservation> _FacilityReservations;
        #endregion

        #region Constructors
        public Facility()
        {
        }
        #endregion

        #region INotifyPropertyChanged
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached. With no subscribers the event field is
        /// null and the call is skipped, so setters also work on objects nobody observes.
        /// </summary>
        private void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, e);
        }
        #endregion

        #region Properties
        public int FacilityID
        {
            get { return this._FacilityID; }
            set
            {
                this._FacilityID = value;
                // The literal must match the property name exactly; if a rename misses it,
                // listeners stay bound to the old name. The event fires on every assignment, even
                // when the new value equals the old one.
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FacilityID"));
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

        public string FacilityName
        {
            get { return this._FacilityName; }
            set
            {
                this._FacilityName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FacilityName"));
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

        /// <summary>
        /// Stored as given; whichever code reads or filters on it, this class does nothing with the
        /// flag beyond notifying.
        /// </summary>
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
        /// Virtual so Entity Framework can override it in a proxy and load the related reservations
        /// lazily.
        /// </summary>
        public virtual ICollection<FacilityReservation> FacilityReservations
        {
            get
            {
                // Lazy creation: the first read of a null field stores a new empty HashSet and
                // returns it. The getter therefore never returns null, even right after the setter
                // assigned null. Creating the set here raises no PropertyChanged.
                if (this._FacilityReservations == null)
                    this._FacilityReservations = new HashSet<FacilityReservation>();

                return this._FacilityReservations;
            }

            set
            {
                // Replaces the whole collection reference; a set obtained from an earlier get is
                // no longer the one this object holds.
                this._FacilityReservations = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FacilityReservations"));
            }
        }

        #endregion

    }
}
