/*
 * Holds one county of the zip code tables. Every setter stores its value and raises
 * PropertyChanged with the property's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class ZipCodesCounty : DataLayerBase, INotifyPropertyChanged
    {
        #region EntityFramework Code First Fields

        private int _ZipCodesCountyID;

        #endregion

        public ZipCodesCounty() { }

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

        public int ZipCodesCountyID
        {
            get { return _ZipCodesCountyID; }
            set { _ZipCodesCountyID = value; OnPropertyChanged(new PropertyChangedEventArgs("ZipCodesCountyID")); }
        }

        #endregion
    }
}
