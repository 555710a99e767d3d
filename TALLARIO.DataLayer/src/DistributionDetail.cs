/*
 * Holds one line of a distribution. Every setter stores its value and raises PropertyChanged with
 * the property's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class DistributionDetail : DataLayerBase, INotifyPropertyChanged
    {
        #region EntityFramework Code First Fields

        private int _DistributionDetailID;

        #endregion

        public DistributionDetail() { }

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

        public int DistributionDetailID
        {
            get { return _DistributionDetailID; }
            set { _DistributionDetailID = value; OnPropertyChanged(new PropertyChangedEventArgs("DistributionDetailID")); }
        }

        #endregion
    }
}
