/*
 * Holds one gross margin pricing rule: AdjustmentType "%" marks AdjustmentValue up from cost as a
 * fraction (0.25 adds 25 percent), "$" adds AdjustmentValue to cost as a flat amount. Every setter
 * stores its value and raises PropertyChanged with the property name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class GrossMarginCategory : DataLayerBase, INotifyPropertyChanged
    {
        #region EntityFramework Code First Fields

        private int _GrossMarginCategoryID;
        private string _AdjustmentType = string.Empty;
        private decimal _AdjustmentValue;

        #endregion

        public GrossMarginCategory() { }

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

        public int GrossMarginCategoryID
        {
            get { return _GrossMarginCategoryID; }
            set { _GrossMarginCategoryID = value; OnPropertyChanged(new PropertyChangedEventArgs("GrossMarginCategoryID")); }
        }
        public string AdjustmentType
        {
            get { return _AdjustmentType; }
            set { _AdjustmentType = value; OnPropertyChanged(new PropertyChangedEventArgs("AdjustmentType")); }
        }
        public decimal AdjustmentValue
        {
            get { return _AdjustmentValue; }
            set { _AdjustmentValue = value; OnPropertyChanged(new PropertyChangedEventArgs("AdjustmentValue")); }
        }

        #endregion
    }
}
