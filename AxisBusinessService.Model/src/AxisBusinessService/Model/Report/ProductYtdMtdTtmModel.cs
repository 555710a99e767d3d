/*
 * Carries one product's sales totals as four pairs of quantity sold and sales amount, one pair per
 * period prefix; ProductID may be null.
 */
namespace AxisBusinessService.Model.Report
{
    public class ProductYtdMtdTtmModel
    {
        public long? ProductID { get; set; }
        public int YtdQtySold { get; set; }
        public decimal YtdSales { get; set; }
        public int MtdQtySold { get; set; }
        public decimal MtdSales { get; set; }
        public int TtmQtySold { get; set; }
        public decimal TtmSales { get; set; }
        public int PyQtySold { get; set; }
        public decimal PySales { get; set; }
    }
}
