/*
 * Logs one run-once database script that has been applied. Every setter stores its value and
 * raises PropertyChanged with the property's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class RunOnceScriptLog : DataLayerBase, INotifyPropertyChanged
    {
        #region EntityFramework Code First Fields

        private int _RunOnceScriptLogID;

        #endregion

        public RunOnceScriptLog() { }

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

        public int RunOnceScriptLogID
        {
            get { return _RunOnceScriptLogID; }
            set { _RunOnceScriptLogID = value; OnPropertyChanged(new PropertyChangedEventArgs("RunOnceScriptLogID")); }
        }

        #endregion
    }
}
