/*
 * A notifying grid row for one product UPC entry. Upc and Description display read-only under the
 * labels "UPC" and "Receipt Description". IsUserDefinedUPCActive is an editable flag labelled
 * "Display in UPC Dropdown". All three columns request a width of 200, and each setter raises
 * change notification with the property's name.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;

namespace UIModels
{
    public class FirearmProductUIModel : BaseUIModel<Int64>
    {
        private string _Upc = string.Empty;
        [Display(Name = "UPC")]
        [ReadOnly(true)]
        [ColumnGeneration(Width = 200)]
        public string Upc
        {
            get { return _Upc; }
            set
            {
                _Upc = value;
                OnPropertyChanged("Upc");
            }
        }

        private string _description = string.Empty;
        [ReadOnly(true)]
        [Display(Name = "Receipt Description")]
        [ColumnGeneration(Width = 200)]
        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// This property has no ReadOnly attribute, which leaves it as the user-changeable column
        /// of the row.
        /// </summary>
        private bool _isUserDefinedUPCActive;
        [Display(Name = "Display in UPC Dropdown")]
        [ColumnGeneration(Width = 200)]
        public bool IsUserDefinedUPCActive
        {
            get { return _isUserDefinedUPCActive; }
            set
            {
                _isUserDefinedUPCActive = value;
                OnPropertyChanged("IsUserDefinedUPCActive");
            }
        }
    }
}
