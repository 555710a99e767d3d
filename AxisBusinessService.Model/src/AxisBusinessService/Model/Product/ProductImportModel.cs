/*
 * Holds one product row being imported: flags, identifiers, descriptions, stock levels, price,
 * costs and attribute names. Any further values go into a string dictionary.
 */
using System.Collections.Generic;

namespace AxisBusinessService.Model.Product
{
    public class ProductImportModel
    {
        /// <summary>
        /// The dictionary is created here so callers can add entries without a null check. The
        /// setter can still replace it.
        /// </summary>
        public ProductImportModel()
        {
            AdditionalProperties = new Dictionary<string, string>();
        }

        public bool Active { get; set; }

        public bool IsFirearm { get; set; }

        public bool IsSerializedNonFirearm { get; set; }

        public bool IsStockItem { get; set; }

        public string UPC { get; set; }

        public string ItemNumber { get; set; }

        public string ManufacturerRefNumber { get; set; }

        public string ReceiptDescription { get; set; }

        public string ItemDescription { get; set; }

        /// <summary>
        /// IsAutoOrder is held as text, unlike the bool flags above.
        /// </summary>
        public string IsAutoOrder { get; set; }

        public int Min { get; set; }

        public int Max { get; set; }

        public decimal Price { get; set; }

        /// <summary>
        /// QOH and both costs are nullable, so an import can leave them unsupplied, which is
        /// different from zero. Min, Max and Price default to zero.
        /// </summary>
        public int? QOH { get; set; }

        public decimal? AverageCost { get; set; }

        public decimal? LastCost { get; set; }

        public string RegisterLookUpDescription { get; set; }

        public string DepartmentAttribute { get; set; }

        public string ItemAttribute { get; set; }

        public string ManufacturerAttribute { get; set; }

        public Dictionary<string, string> AdditionalProperties { get; set; }
    }
}
