using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using AxisBusinessService.Model.DataModels;

namespace UIModels.SalesOrder
{
	/// <summary>
	/// Sales Order Detail Serialized Non Firearm UI Model
	/// </summary>
	public class SalesOrderDetailSerializedNonFirearmUIModel : BaseUIModel<Int64>
	{
		/// <summary>
		/// Gets or sets Manufacturer
		/// </summary>
		[Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
		public string Manufacturer { get; set; }

		/// <summary>
		/// Gets or sets Serial Number
		/// </summary>
		[Display(Name = "Serial #", Description = "Serial Number of Product")]
		public string SerialNumber { get; set; }

		/// <summary>
		/// Gets or sets SO Detail Id
		/// </summary>
		[Display(AutoGenerateField = false)]
		public Int64 SalesOrderDetailId { get; set; }

		/// <summary>
		/// Converts Data Model to UI Model
		/// </summary>
		public static SalesOrderDetailSerializedNonFirearmUIModel ToUIModel(SalesOrderDetailSerialModel model)
		{
			// The serial number is read through SerialTrack, so that reference must be loaded on
			// the source model. The manufacturer comes from the detail serial model itself.
			return new SalesOrderDetailSerializedNonFirearmUIModel()
			{
				Id = model.Id,
				Active = model.Active,
				SerialNumber = model.SerialTrack.SerialNumber,
				Manufacturer = model.Manufacturer,
				SalesOrderDetailId = model.SalesOrderDetailID
			};
		}
	}
}
