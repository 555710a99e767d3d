/*
 * A plain data holder with a product ID and two decimal amounts, Cogs and AvgValueOnHand, with no
 * logic or change notification.
 */
using System.ComponentModel.DataAnnotations;

namespace UIModels
{
    public class InventoryTurnsModel
    {
        public long ProductId { get; set; }
        public decimal Cogs { get; set; }
        public decimal AvgValueOnHand { get; set; }
    }
}
