/*
 * Represents one customer row in a class roster grid, with visible name, address and contact
 * columns, editable check-in and waiver columns, and hidden IDs. Check-in state lives entirely in
 * CheckedInTime, and the CheckIn checkbox is a view over it. MoveToClass holds a ClassDetailsModel
 * and raises a change notification when it is replaced.
 */
using AxisCommonModel.Attributes;
using Axis.Shared.Common.Helpers;
using Prism.Mvvm;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace AxisCommonModel.Education
{
    public class ClassRosterModel : BindableBase
    {
        private ClassDetailsModel _moveToClass;
        private bool _waiverSigned;

        #region Properties        
        [Display(AutoGenerateField = false)]
        public int CustomerID { get; set; }

        [Display(AutoGenerateField = false)]
        public int RangeClassReservationID { get; set; }

        [Display(AutoGenerateField = false)]
        public int RangeClassDefinitionID { get; set; }

        [Display(AutoGenerateField = false)]
        public int? OriginatingStoreId { get; set; }

        [Display(AutoGenerateField = false)]
        public DateTime? CheckedInTime { get; set; }

        /// <summary>
        /// Checking stamps the local DateTime.Now, and every true assignment re-stamps it even if
        /// already checked in; unchecking clears the time to null. Only CheckIn is announced, since
        /// CheckedInTime is a plain auto-property.
        /// </summary>
        [Display(Name = "Check In", Description = "Check In to Class")]
        [ReadOnly(false)]
        public bool CheckIn
        {
            get { return CheckedInTime.HasValue; }
            set
            {
                CheckedInTime = value ? DateTime.Now : (DateTime?)null;
                OnPropertyChanged(() => CheckIn);
            }
        }

        /// <summary>
        /// SetProperty raises a notification only when the value changes, and ReadOnly(false) keeps
        /// the generated column editable.
        /// </summary>
        [Display(Name = "Waiver Signed", Description = "Waiver Signed")]
        [ColumnGeneration(IsSelectAllDisabled = true)]
        [ReadOnly(false)]
        public bool WaiverSigned
        {
            get { return _waiverSigned; }
            set { SetProperty(ref _waiverSigned, value); }
        }

        [Display(Name = "Last Name", Description = "Customer's Last Name")]
        public string LastName { get; set; }

        [Display(Name = "First Name", Description = "Customer's First Name")]
        public string FirstName { get; set; }

        [Display(Name = "Address", Description = "Customer's Street Address")]
        public string Address { get; set; }

        [Display(Name = "City", Description = "Customer's City")]
        public string City { get; set; }

        [Display(Name = "State", Description = "Customer's State")]
        public string State { get; set; }

        [Display(Name = "Zip", Description = "Customer's Zipcode")]
        public string Zip { get; set; }

        [Display(AutoGenerateField = false)]
        public string Phone { get; set; }

        /// <summary>
        /// Formatted from the hidden raw Phone on every read.
        /// </summary>
        [Display(Name = "Phone", Description = "Customer's Phone Number")]
        public string PhoneDisplay { get => PhoneParser.Parse(Phone); }

        [Display(Name = "Email", Description = "Customer's Email")]
        public string Email { get; set; }

        [Display(Name = "Birth Date", Description = "Customer's Date of Birth")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? DOB { get; set; }

        [Display(Name = "Gender", Description = "Customer's Gender")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public string Gender { get; set; }

        [Display(Name = "Amount Paid", Description = "Amount Paid")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal AmountPaid { get; set; }

        /// <summary>
        /// Hidden from generated columns; SetProperty notifies only when a value unequal to the
        /// current one is assigned.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public ClassDetailsModel MoveToClass
        {
            get { return _moveToClass; }
            set { SetProperty(ref _moveToClass, value); }
        }
        #endregion
    }
}
