/*
 * Holds one process record of the database model; not to be confused with
 * System.Diagnostics.Process. Every setter stores its value and raises PropertyChanged with the
 * property's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class Process : DataLayerBase, INotifyPropertyChanged
    {
        #region EntityFramework Code First Fields

        private int _ProcessID;

        #endregion

        public Process() { }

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

        public int ProcessID
        {
            get { return _ProcessID; }
            set { _ProcessID = value; OnPropertyChanged(new PropertyChangedEventArgs("ProcessID")); }
        }

        #endregion
    }
}
