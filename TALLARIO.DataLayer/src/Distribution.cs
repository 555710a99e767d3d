/*
 * Holds one distribution record. Every setter stores its value and raises PropertyChanged with the
 * property's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class Distribution : DataLayerBase, INotifyPropertyChanged
    {
        #region EntityFramework Code First Fields

        private int _DistributionID;

        #endregion

        public Distribution() { }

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

        public int DistributionID
        {
            get { return _DistributionID; }
            set { _DistributionID = value; OnPropertyChanged(new PropertyChangedEventArgs("DistributionID")); }
        }

        #endregion
    }
}
