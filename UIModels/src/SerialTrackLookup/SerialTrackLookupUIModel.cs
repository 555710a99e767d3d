using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using AxisBusinessService.Model.DataModels;

namespace UIModels.SerialTrackLookup
{
	/// <summary>
	/// Serial Track UI Model
	/// </summary>
	public class SerialTrackLookupUIModel : BaseUIModel<Int64>
	{
		private string _manufacturer;
		private string _serialNumber;
		private bool _isSelected;
        private string _reserved;
        private bool _isAvailable;

		/// <summary>
		/// Gets or sets Manufacturer
		/// </summary>
		[Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
		public string Manufacturer
		{
			get
			{
				return _manufacturer;
			}
			set 
			{
				_manufacturer = value;
				// Each setter raises change notification on every assignment, even when the value
				// is the same, so bound grid cells always refresh.
				OnPropertyChanged(() => Manufacturer);
			}
		}

		/// <summary>
		/// Gets or sets Serial Number
		/// </summary>
		[Display(Name = "Serial #", Description = "Serial Number of Product")]
		public string SerialNumber
		{
			get
			{
				return _serialNumber;
			}
			set 
			{
				_serialNumber = value;
	            OnPropertyChanged(() => SerialNumber);
			}
		}

		/// <summary>
		/// Gets or sets the Is Selected
		/// </summary>
		[Display(Name = "Select", Description = "Select Serialized Non-Firearm", AutoGenerateField = false)]
		[System.ComponentModel.ReadOnly(false)]
		public bool IsSelected
		{
			get
			{
				return _isSelected;
			}
			set
			{
				_isSelected = value;
				// The Select column is hidden from auto-generation but stays writable, so the
				// screen adds its own check box column bound to this flag.
				OnPropertyChanged(() => IsSelected);
			}
		}

        /// <summary>
        /// Gets or sets the Reserved
        /// </summary>
	    [Display(AutoGenerateField = false)]
        public string Reserved
        {
            get
            {
                return _reserved;
            }
            set
            {
                _reserved = value;
                OnPropertyChanged(() => Reserved);
            }
        }

        /// <summary>
        /// Gets or sets the Is Available
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsAvailable
        {
            get
            {
                return _isAvailable;
            }
            set
            {
                _isAvailable = value;
                OnPropertyChanged(() => IsAvailable);
            }
        }

		/// <summary>
		/// Gets or sets Serial Track ID
		/// </summary>
		[Display(AutoGenerateField = false)]
		public Int64 SerialTrackId { get; set; }

		/// <summary>
		/// Converts Data Model to UI Model
		/// </summary>
		public static SerialTrackLookupUIModel ToUiModel(SerialTrackModel model)
		{
		    // Id and SerialTrackId both take the serial track's Id, so either one identifies the
		    // row. Every row starts unselected whatever was picked before.
		    return new SerialTrackLookupUIModel
			{
				Id = model.Id,
				SerialTrackId = model.Id,
				Manufacturer = model.Manufacturer,
				SerialNumber = model.SerialNumber,
				IsSelected = false,
			    IsAvailable = !model.CustomerId.HasValue,
                Reserved = model.CustomerName
			};
		}
	}
}
