using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using AxisBusinessService.Model.DataModels;

namespace UIModels.SalesOrder
{
	/// <summary>
	/// Sales Order Detail Firearm UI Model
	/// </summary>
	public class SalesOrderDetailFirearmUIModel : BaseUIModel<Int64>
	{
		/// <summary>
		/// Gets or sets Inv Nmb
		/// </summary>
		[Display(Name = "Log #", Description = "Log Number")]
		public Int64? InvNmb { get; set; }

		/// <summary>
		/// Gets or sets Manufacturer
		/// </summary>
		[Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
		public string Manufacturer { get; set; }

		/// <summary>
		/// Gets or sets Model
		/// </summary>
		[Display(Name = "Model", Description = "Firearm Model")]
		public string Model { get; set; }

		/// <summary>
		/// Gets or sets Serial Number
		/// </summary>
		[Display(Name = "Serial #", Description = "Serial Number of Product")]
		public string SerialNumber { get; set; }

		/// <summary>
		/// Gets or sets Inventory Number
		/// </summary>
		[Display(AutoGenerateField = false)]
		public Int64? InventoryNumber { get; set; }

		/// <summary>
		/// Gets or sets SO Detail Id
		/// </summary>
		[Display(AutoGenerateField = false)]
		public Int64 SalesOrderDetailId { get; set; }

		/// <summary>
		/// Converts Data Model to UI Model
		/// </summary>
		public static SalesOrderDetailFirearmUIModel ToUIModel(SalesOrderDetailSerialModel model)
		{
			// Serial number, manufacturer, model and log number all come from FirearmInventory, so
			// that reference must be loaded. InventoryNumber stays null when the source has none.
			return new SalesOrderDetailFirearmUIModel()
			{
				Id = model.Id,
				InventoryNumber = model.InventoryNumber != null ? (Int64?)model.InventoryNumber : null,
				Active = model.Active,
				SerialNumber = model.FirearmInventory.SerialNumber,
				Manufacturer = model.FirearmInventory.Manufacturer,
				Model = model.FirearmInventory.Model,
				InvNmb = model.FirearmInventory.InvNbr,
				SalesOrderDetailId = model.SalesOrderDetailID
			};
		}
	}
}
