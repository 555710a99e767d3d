/*
 * The responses of the two extended product-search dialogs: the chosen products with the
 * minimum and maximum entered, or with the dollar or percent adjustment chosen.
 */
using System.Collections.Generic;
using TALLARIO.DataLayer;

namespace Axis.WPF.Common.Dialogs.ViewModels
{
    public class ProductSearchMinMaxResponse
    {
        public IEnumerable<Product> Products { get; set; }
        public int Min { get; set; }
        public int Max { get; set; }
    }

    public class ProductSearchAdjustmentResponse
    {
        public IEnumerable<Product> Products { get; set; }
        public decimal DollarDiscountAmount { get; set; }
        public decimal PercentDiscountAmount { get; set; }
    }
}
