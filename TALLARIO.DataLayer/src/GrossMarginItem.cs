/*
 * Holds one item priced by a gross margin rule. Every setter stores its value and raises
 * PropertyChanged with the property's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class GrossMarginItem : DataLayerBase, INotifyPropertyChanged
    {
        #region EntityFramework Code First Fields

        private int _GrossMarginItemID;

        #endregion

        public GrossMarginItem() { }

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

        public int GrossMarginItemID
        {
            get { return _GrossMarginItemID; }
            set { _GrossMarginItemID = value; OnPropertyChanged(new PropertyChangedEventArgs("GrossMarginItemID")); }
        }

        #endregion
    }
}
