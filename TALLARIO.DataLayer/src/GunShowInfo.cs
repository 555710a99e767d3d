/*
 * Holds one gun show a store can record firearm transfers at, scoped to a company and store, with
 * an Active flag. Every setter stores its value and raises PropertyChanged with the property's
 * name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    public class GunShowInfo : DataLayerBase, INotifyPropertyChanged, ICompanyStore
    {
        #region EntityFramework Code First Fields

        private int _GunShowInfoID;
        private int _CompanyID;
        private int _StoreID;
        private bool _Active;

        #endregion

        public GunShowInfo() { }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #region EntityFramework Code First Properties

        public int GunShowInfoID
        {
            get { return _GunShowInfoID; }
            set { _GunShowInfoID = value; OnPropertyChanged(new PropertyChangedEventArgs("GunShowInfoID")); }
        }
        public int CompanyID
        {
            get { return _CompanyID; }
            set { _CompanyID = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); }
        }
        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); }
        }
        public bool Active
        {
            get { return _Active; }
            set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }

        #endregion
    }
}
