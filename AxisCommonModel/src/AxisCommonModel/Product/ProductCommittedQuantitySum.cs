/*
 * Pairs a product ID with its summed committed quantity.
 */
using System;

namespace AxisCommonModel.Product
{
    public class ProductCommittedQuantitySum
    {
        public Int64 ProductId { get; set; }

        public int CommittedQuantityTotal { get; set; }
    }
}
