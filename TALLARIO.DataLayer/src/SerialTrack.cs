/*
 * Adds display and conversion members to a serial-tracked item. Manufacturer and Department read
 * names through the loaded Product, and CustomerName looks the customer up by CustomerID. The
 * conversion methods copy fields to and from SerialTrackModel.
 */
using System;
using System.Linq;
using AxisBusinessService.Model.DataModels;

namespace TALLARIO.DataLayer
{
	[Serializable]
	public partial class SerialTrack : DataLayerBase, TALLARIO.DataLayer.Interfaces.ISerialTrack
	{
		public string ProductUPC { get; set; }

		public string Manufacturer
		{
			get
			{
				using (var entities = new TALLARIOEntities())
				{
					// Returns empty text when Product is null; otherwise
					// Product.ManufacturerAttribute must be loaded too, or the read throws.
					return Product == null ? string.Empty : this.Product.ManufacturerAttribute.Name;
				}
			}
		}

		public string Department
		{
			get
			{
				using (var entities = new TALLARIOEntities())
				{
					return Product == null ? string.Empty : this.Product.DepartmentAttribute.Name;
				}
			}
		}

		public string CustomerName
		{
			get
			{
				using (var context = new TALLARIOEntities())
				{
					// A null CustomerID becomes 0, and any value up to 0 returns null without a
					// query. Each read opens a new context and runs one query.
					if ((this.CustomerID ?? 0) > 0)
					{
						var cust = context.Customers.FirstOrDefault(c => c.CustomerID == this.CustomerID);
						if (cust != null)
						{
							return (cust.FirstName.Trim() + " " + cust.LastName.Trim()).Trim();
						}
					}
					return null;
				}
			}
		}

		public bool IsReceivedInThisRound { get; set; }

		public SerialTrack ShallowCopy()
		{
			// MemberwiseClone copies references, so the copy shares Product, Customer, Vendor, the
			// collections and the PropertyChanged handlers.
			return (SerialTrack)this.MemberwiseClone();
		}

		public SerialTrackModel ConvertToModel()
		{
			// Takes the name from a loaded Customer and otherwise from the CustomerName query;
			// CompanyID, StoreID, Notes and the audit fields are not copied.
			return new SerialTrackModel
			{
				Active = this.Active,
				CustomerId = this.CustomerID,
				CustomerName = this.Customer != null
				? (this.Customer.FirstName.Trim() + " " + this.Customer.LastName.Trim()).Trim()
				: this.CustomerName,
				Id = this.SerialTrackID,
				Manufacturer = this.Manufacturer,
				SerialNumber = this.SerialNumber,
				VendorId = this.VendorID,
				DateIn = this.DateIn,
				DateOut = this.DateOut,
				ProductId = this.ProductID
			};
		}

		public static SerialTrack ConvertToEntity(SerialTrackModel model)
		{
			if (model == null)
			{
				return null;
			}
			return new SerialTrack
			{
				Active = model.Active,
				SerialTrackID = model.Id,
				ProductID = model.ProductId,
				CustomerID = model.CustomerId,
				SerialNumber = model.SerialNumber,
				VendorID = model.VendorId,
				DateIn = model.DateIn,
				DateOut = model.DateOut
			};
		}

		/// <summary>
		/// Copies everything except Id and ProductId, so identity and product stay unchanged; a
		/// null argument throws.
		/// </summary>
		public void UpdateEntity(SerialTrackModel newST)
		{
			this.Active = newST.Active;
			this.CustomerID = newST.CustomerId;
			this.SerialNumber = newST.SerialNumber;
			this.VendorID = newST.VendorId;
			this.DateIn = newST.DateIn;
			this.DateOut = newST.DateOut;
		}
	}
}
