/*
 * One product row of CentralProductMessage.InventoryItems, holding identifying text, the price and
 * two costs as decimals, and the on-hand and on-order counts as ints.
 */
namespace AxisBusinessService.ThirdPartyDataExport.CentralizeData
{
    /// <summary>
    /// One product of an inventory message; dates are sortable text.
    /// </summary>
    public class CentralProduct
    {
        /// <summary>
        /// Text here, while ReservedProductId below is an int.
        /// </summary>
        public string ProductId { get; set; }
        public string Upc { get; set; }
        public string Description { get; set; }
        public string Dept { get; set; }
        public string Item { get; set; }
        public string Mfg { get; set; }
        public string MfgNumber { get; set; }
        public decimal Price { get; set; }
        public decimal AverageCost { get; set; }
        public decimal LastCost { get; set; }
        /// <summary>
        /// QoH and QoO are whole-unit counts.
        /// </summary>
        public int QoH { get; set; }
        public int QoO { get; set; }
        public int ReservedProductId { get; set; }
        public string UpdateDateTime { get; set; }
    }
}
