using System.Collections.Generic;

namespace UIModels
{
	/// <summary>
	/// Product Import Model used to store the products read from the import file
	/// </summary>
	public class ProductImportUIModel : BaseUIModel<long>
	{
		/// <summary>
		/// Gets or sets whether the product is a firearm or not
		/// </summary>
		public bool IsFirearm { get; set; }

		/// <summary>
		/// Gets or sets whether the product is a serialized non-firearm or not
		/// </summary>
		public bool IsSerializedNonFirearm { get; set; }

		/// <summary>
		/// Gets or sets whether the product is a stock item or not
		/// </summary>
		public bool IsStockItem { get; set; }

		/// <summary>
		/// Gets or sets the product UPC
		/// </summary>
		public string UPC { get; set; }

		/// <summary>
		/// Gets or sets the product Item Number
		/// </summary>
		public string ItemNumber { get; set; }

		/// <summary>
		/// Gets or sets the product Manufacuterer Refernce Number
		/// </summary>
		public string ManufacturerRefNumber { get; set; }

		/// <summary>
		/// Gets or sets the product receipt description
		/// </summary>
		public string ReceiptDescription { get; set; }

		/// <summary>
		/// Gets or sets the product description
		/// </summary>
		public string ItemDescription { get; set; }

		/// <summary>
		/// Gets or sets whether the product is ordered automatically
		/// </summary>
		public string IsAutoOrder { get; set; }

		/// <summary>
		/// Gets or sets the minimum level the product used to order
		/// </summary>
		public int Min { get; set; }

		/// <summary>
		/// Gets or sets the maximum level the product used to order
		/// </summary>
		public int Max { get; set; }

		/// <summary>
		/// Gets or sets the product price
		/// </summary>
		public decimal Price { get; set; }

		/// <summary>
		/// Gets or sets the quantity present at the store
		/// </summary>
		public int? QOH { get; set; }

		/// <summary>
		/// Gets or sets the average cost of the product
		/// </summary>
		public decimal? AverageCost { get; set; }

		/// <summary>
		/// Gets or sets the last cost of the product
		/// </summary>
		public decimal? LastCost { get; set; }

		/// <summary>
		/// Gets or sets the product register look up description
		/// </summary>
		public string RegisterLookUpDescription { get; set; }

		/// <summary>
		/// Gets or sets the product department attribute
		/// </summary>
		public string DepartmentAttribute { get; set; }

		/// <summary>
		/// Gets or sets the product item attribute
		/// </summary>
		public string ItemAttribute { get; set; }

		/// <summary>
		/// Gets or sets the product manufacturer attribute
		/// </summary>
		public string ManufacturerAttribute { get; set; }

		/// <summary>
		/// Gets or sets whether the product already exists in the database or not
		/// </summary>
		public bool IsAlreadyInDB { get; set; }

		/// <summary>
		/// Gets or sets the additional properties in the import file
		/// </summary>
		public Dictionary<string, string> AdditionalProperties { get; set; }
	}
}
