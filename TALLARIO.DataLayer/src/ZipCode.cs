/*
 * Holds one zip code. Every setter stores its value and raises PropertyChanged with the property's
 * name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class ZipCode : DataLayerBase, INotifyPropertyChanged
    {
        #region EntityFramework Code First Fields

        private int _ZipCodeID;

        #endregion

        public ZipCode() { }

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

        public int ZipCodeID
        {
            get { return _ZipCodeID; }
            set { _ZipCodeID = value; OnPropertyChanged(new PropertyChangedEventArgs("ZipCodeID")); }
        }

        #endregion
    }
}
