/*
 * Holds one firearm of a distribution. Every setter stores its value and raises PropertyChanged
 * with the property's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class DistributionFirearm : DataLayerBase, INotifyPropertyChanged
    {
        #region EntityFramework Code First Fields

        private int _DistributionFirearmID;

        #endregion

        public DistributionFirearm() { }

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

        public int DistributionFirearmID
        {
            get { return _DistributionFirearmID; }
            set { _DistributionFirearmID = value; OnPropertyChanged(new PropertyChangedEventArgs("DistributionFirearmID")); }
        }

        #endregion
    }
}
