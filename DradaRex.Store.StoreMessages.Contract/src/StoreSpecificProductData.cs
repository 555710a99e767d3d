/*
 * Carries one product's store-level stock, reorder and pricing figures as a plain set of settable
 * properties with no logic.
 */
namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class StoreSpecificProductData
    {
        public string OriginalProductUPC { get; set; }
        public string ProductUPC { get; set; }

        public int PhysicalQoH { get; set; }
        public int QtyOnOrder { get; set; }
        public int QtyCommitted { get; set; }
        public string AutoOrder { get; set; }
        public int AdjustedMinMaxBy { get; set; }
        public int MinLevel { get; set; }
        public int MaxLevel { get; set; }
        public decimal Price { get; set; }
        public decimal LastCost { get; set; }

        public decimal AverageCost { get; set; }
        /// <summary>
        /// Only these three fields are nullable, so only they can show a missing value; the other
        /// numbers read zero when unset.
        /// </summary>
        public short? AgeVerification { get; set; }
        public int? SuggestedMin { get; set; }
        public int? SuggestedMax { get; set; }

        public int QtyOnOrderExcluded { get; set; }
    }
}
