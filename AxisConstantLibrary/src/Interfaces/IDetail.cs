/*
 * A line detail with product, cost, COGS amount and taxes; KitDetails is read-only and holds
 * nested details of the same shape.
 */
using System.Collections.Generic;

namespace AxisConstantLibrary.Interfaces
{
    public interface IDetail
    {
        long? ProductID { get; set; }
        int? InventoryNumber { get; set; }
        decimal Cost { get; set; }
        decimal COGSAmount { get; set; }
        IEnumerable<IDetailTax> DetailTaxs { get; set; }

        IEnumerable<IDetail> KitDetails { get; }
    }
}
