/*
 * Holds one city of the zip code tables. Every setter stores its value and raises PropertyChanged
 * with the property's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class ZipCodesCity : DataLayerBase, INotifyPropertyChanged
    {
        #region EntityFramework Code First Fields

        private int _ZipCodesCityID;

        #endregion

        public ZipCodesCity() { }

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

        public int ZipCodesCityID
        {
            get { return _ZipCodesCityID; }
            set { _ZipCodesCityID = value; OnPropertyChanged(new PropertyChangedEventArgs("ZipCodesCityID")); }
        }

        #endregion
    }
}
