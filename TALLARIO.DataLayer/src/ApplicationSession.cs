/*
 * Records one run of the application on a machine for a company and store: when it started, when
 * it shut down if it has, and the login records attached to it. Each setter stores its value and
 * raises PropertyChanged with the property's name. LoginTrackings is created on first read, so
 * callers can add logins to a new session without assigning a collection first.
 */
using System;
using System.Collections.Generic;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    public class ApplicationSession : DataLayerBase, ICompanyStore
    {
        private int _ApplicationSessionID;
        private int _CompanyID;
        private int _StoreID;
        private System.DateTime _StartupTime;
        /// <summary>
        /// Nullable so a session that is still running has no shutdown time; null here means no
        /// shutdown has been recorded.
        /// </summary>
        private Nullable<System.DateTime> _ShutdownTime;
        private string _MachineName = string.Empty;
        /// <summary>
        /// Held as an int; this class attaches no meaning to particular values.
        /// </summary>
        private int _ApplicationName;
        private ICollection<LoginTracking> _LoginTrackings;

        public ApplicationSession()
        {
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises only when at least one handler is attached, and the sender is always this
        /// session.
        /// </summary>
        private void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        public int ApplicationSessionID
        {
            get { return this._ApplicationSessionID; }

            set
            {
                _ApplicationSessionID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ApplicationSessionID"));
            }
        }

        public int CompanyID
        {
            get { return this._CompanyID; }

            set
            {
                _CompanyID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CompanyID"));
            }
        }

        public int StoreID
        {
            get { return this._StoreID; }

            set
            {
                _StoreID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StoreID"));
            }
        }

        public System.DateTime StartupTime
        {
            get { return this._StartupTime; }

            set
            {
                _StartupTime = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StartupTime"));
            }
        }

        public Nullable<System.DateTime> ShutdownTime
        {
            get { return this._ShutdownTime; }

            set
            {
                _ShutdownTime = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ShutdownTime"));
            }
        }

        public string MachineName
        {
            get { return this._MachineName; }

            set
            {
                _MachineName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MachineName"));
            }
        }

        public int ApplicationName
        {
            get { return this._ApplicationName; }

            set
            {
                _ApplicationName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ApplicationName"));
            }
        }

        public virtual ICollection<LoginTracking> LoginTrackings
        {
            // The first read creates an empty HashSet and keeps it, without raising
            // PropertyChanged; later reads return the same instance, so items added through it
            // stay with this session.
            get
            {
                if (_LoginTrackings == null)
                {
                    _LoginTrackings = new HashSet<LoginTracking>();
                }
                return this._LoginTrackings;
            }
            // Stores the given collection as it is, null included; after a null assignment the
            // next read builds a fresh empty set.
            set
            {
                _LoginTrackings = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LoginTrackings"));
            }
        }
    }
}
