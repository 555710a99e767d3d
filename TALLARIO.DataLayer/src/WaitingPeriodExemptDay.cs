/*
 * Holds one day that does not count toward a firearm waiting period. Every setter stores its value
 * and raises PropertyChanged with the property's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class WaitingPeriodExemptDay : DataLayerBase, INotifyPropertyChanged
    {
        #region EntityFramework Code First Fields

        private int _WaitingPeriodExemptDayID;

        #endregion

        public WaitingPeriodExemptDay() { }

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

        public int WaitingPeriodExemptDayID
        {
            get { return _WaitingPeriodExemptDayID; }
            set { _WaitingPeriodExemptDayID = value; OnPropertyChanged(new PropertyChangedEventArgs("WaitingPeriodExemptDayID")); }
        }

        #endregion
    }
}
