/*
 * A row model for editing a customer's alias ID in a generated grid. The Display attributes label
 * the columns and keep StoreID, CustomerID and IsSelected out of auto-generation. IsSelected is
 * the only property that raises change notification, so a bound view sees selection toggles but
 * not later writes to the plain auto-properties. AliasID carries a 20-character MaxLength with its
 * own message and is explicitly marked not read-only.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;
using AxisCommonModel.Interfaces;

namespace UIModels
{
    public class AliasUpdateUIModel : BaseUIModel<Int64>, ISelected
    {
        #region private fields

        /// <summary>
        /// Backing field for IsSelected, kept so the setter can raise a notification.
        /// </summary>
        private bool _isSelected;

        #endregion private fields

        #region public properties

        [Display(Name = "Store ID", AutoGenerateField = false)]
        public int StoreID { get; set; }

        [Display(AutoGenerateField = false, AutoGenerateFilter = false)]
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // The value is stored before the notification, so a handler that reads IsSelected
                // already sees the new value.
                _isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        [Display(AutoGenerateField = false)]
        public int CustomerID { get; set; }

        [Display(Name = "Last Name", Description = "Customer's Last Name")]
        public string LastName { get; set; }

        [Display(Name = "First Name", Description = "Customer's First Name")]
        public string FirstName { get; set; }

        [Display(Name = "Middle Name", Description = "Customer's Middle Name")]
        public string MiddleName { get; set; }

        [Display(Name = "Address", Description = "Customer's Street Address")]
        public string Address { get; set; }

        [Display(Name = "City", Description = "Customer's City")]
        public string AddressCity { get; set; }

        [Display(Name = "State", Description = "Customer's State")]
        public string AddressState { get; set; }

        [Display(Name = "Zip", Description = "Customer's Zipcode")]
        public string AddressZip { get; set; }

        /// <summary>
        /// The limit is declared through data annotations, so it takes effect only where those
        /// annotations are checked; the setter itself accepts any length.
        /// </summary>
        [Display(Name = "Alias ID", Description = "Customer's Alias ID")]
        [MaxLength(20, ErrorMessage = "The Alias ID has a maximum length of 20 characters")]
        [System.ComponentModel.ReadOnly(false)]
        public string AliasID { get; set; }
        #endregion public properties
    }
}
