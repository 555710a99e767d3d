/*
 * A whole receiving report passed as one report parameter. It holds invoice header fields as
 * display strings, nullable shipping, discount and amount due, and three row lists. Firearms and
 * other serialized items each get their own SerializedItemDetailReportModel list, separate from
 * the item rows.
 */
using AxisReports.Interfaces;
using System.Collections.Generic;

namespace AxisReports.Model.Receiving
{
    public class ReceivingReportModel : IAxisReportParameter
    {
        public string VendorName { get; set; }
        public string InvoiceNumber { get; set; }
        public string Date { get; set; }
        public string DueDate { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public string StandardTerms { get; set; }
        public string Terms { get; set; }
        public string VendorOrderNumber { get; set; }
        public decimal? Shipping { get; set; }
        public decimal? Discount { get; set; }
        public decimal? AmountDue { get; set; }
        public string AcquisitionDate { get; set; }
        public string Memo { get; set; }

        /// <summary>
        /// None of the three lists has an initializer, so each stays null until a caller assigns
        /// it.
        /// </summary>
        public List<ReceivingItemDetailReportModel> ItemDetails { get; set; }

        public List<SerializedItemDetailReportModel> Firearms { get; set; }

        public List<SerializedItemDetailReportModel> SerializedNonFirearms { get; set; }
    }
}
