/*
 * Sales figures for one UPC on a transaction date: quantity, cost of goods sold, sales amount and
 * markdowns.
 */
using System;

namespace AxisBusinessService.Model.Product
{
    public class SaleModel
    {
        public string UPC { get; set; }

        /// <summary>
        /// Month and year are separate ints next to the full TransactionDate, and nothing here
        /// keeps them in step with it.
        /// </summary>
        public int TransactionMonth { get; set; }

        public int TransactionYear { get; set; }

        public DateTime TransactionDate { get; set; }

        public int QuantitySold { get; set; }

        public decimal CostOfGoodsSold { get; set; }

        public decimal SalesAmount { get; set; }

        public decimal MarkDowns { get; set; }
    }
}
