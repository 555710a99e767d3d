/*
 * Records one cash drawer returned at the end of a shift; the cash report lists one row per
 * return, keyed by DrawerReturnID. Every setter stores its value and raises PropertyChanged with
 * the property's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class DrawerReturn : DataLayerBase, INotifyPropertyChanged
    {
        #region EntityFramework Code First Fields

        private long _DrawerReturnID;

        #endregion

        public DrawerReturn() { }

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

        public long DrawerReturnID
        {
            get { return _DrawerReturnID; }
            set { _DrawerReturnID = value; OnPropertyChanged(new PropertyChangedEventArgs("DrawerReturnID")); }
        }

        #endregion
    }
}
