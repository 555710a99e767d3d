/*
 * Holds one store location row for a company and store, and lazily exposes the product locations
 * placed at it. Each property pairs a private backing field with a setter that stores the value
 * first and then raises PropertyChanged, so handlers always read the new value. Nothing is
 * validated: any id, name or flag is accepted as given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    [AxisBusinessService.Model.DataModels.AxisTable(TableName = "tblStoreLocation", ExportCsv = true, ImportCsv = true, SyncNew = true, SyncUpdate = true)]
    public class StoreLocation : DataLayerBase, IStandardFields, ICompanyStore
    {
        private int _StoreLocationID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// Starts as an empty string, so LocationName reads non-null on a new instance until a
        /// caller assigns null.
        /// </summary>
        private string _LocationName = string.Empty;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        private ICollection<ProductLocation> _ProductLocations;

        #region properties
        [AxisBusinessService.Model.DataModels.Identity]
        public int StoreLocationID
        {
            get { return _StoreLocationID; }
            set
            {
                _StoreLocationID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreLocationID"));
            }
        }

        /// <summary>
        /// CompanyID and StoreID carry the same key sequence number 0, while StoreLocationID is
        /// marked separately as the identity.
        /// </summary>
        [AxisBusinessService.Model.DataModels.AxisColumn(KeyFieldSequenceNumber = 0)]
        public int CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }

        [AxisBusinessService.Model.DataModels.AxisColumn(KeyFieldSequenceNumber = 0)]
        public int StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }

        public string LocationName
        {
            get { return _LocationName; }
            set
            {
                _LocationName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LocationName"));
            }
        }

        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }

        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }

        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }

        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }
        #endregion
        #region constructors
        public StoreLocation()
        {

        }
        #endregion
        #region Associations
        public virtual ICollection<ProductLocation> ProductLocations
        {
            get
            {
                // The set is created on first read, so callers can add to a new location without
                // assigning one. This lazy creation raises no PropertyChanged, and after null is
                // assigned the next read builds a fresh empty HashSet.
                if (_ProductLocations == null)
                    _ProductLocations = new HashSet<ProductLocation>();
                return _ProductLocations;
            }
            set
            {
                // The assigned collection reference is kept as given, so later changes made
                // through that reference show here without further notifications.
                _ProductLocations = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductLocations"));
            }

        }
        #endregion
        #region change notification
        /// <summary>
        /// Every setter funnels through OnPropertyChanged into this event, and it fires even when
        /// the new value equals the old one.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // The null check skips raising when no handler is attached, as with a freshly built
            // instance.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        #endregion change notification
    }
}
