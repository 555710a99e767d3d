/*
 * Describes one printable purchase-order line in which every value is already a string, including
 * numbers and dates, so formatting happens before the item is built. Besides its own product,
 * quantity, price and extension, each line repeats the order, vendor, store, bill-to and company
 * headers. As a result, a flat list of lines carries the whole document.
 */
namespace AxisBusinessService.Model.Report
{
    public class POReportLineItem
    {
        public string UPC { get; set; }
        public string ItemNumber { get; set; }
        public string VendorPartNumber { get; set; }
        public string Manufacturer { get; set; }
        public string ShortDescription { get; set; }
        /// <summary>
        /// Quantity, Price and Extension are strings, so no arithmetic is done on them here.
        /// Extension is stored, not computed.
        /// </summary>
        public string Quantity { get; set; }
        public string Price { get; set; }
        public string Extension { get; set; }
        public string PONumber { get; set; }
        public string PODate { get; set; }
        public string CancellationDate { get; set; }
        public string ShipDate { get; set; }
        public string ShipVia { get; set; }
        public string ShippingAccount { get; set; }
        public string Terms { get; set; }
        public string VendorName { get; set; }
        public string VendorAddr1 { get; set; }
        public string VendorAddr2 { get; set; }
        public string VendorCityStateZip { get; set; }
        public string VendorPhone { get; set; }
        public string StoreName { get; set; }
        public string StoreAddr1 { get; set; }
        public string StoreAddr2 { get; set; }
        public string StoreCityStateZip { get; set; }
        public string StorePhone { get; set; }
        public string BillToName { get; set; }
        public string BillToAddr1 { get; set; }
        public string BillToAddr2 { get; set; }
        public string BillToCityStateZip { get; set; }
        public string BillToCountry { get; set; }
        public string CompanyName { get; set; }
        public string CompanyAddr1 { get; set; }
        public string CompanyAddr2 { get; set; }
        public string CompanyCityStateZip { get; set; }
        /// <summary>
        /// SubTotal, ShippingAmount and Total are likewise stored text repeated on every line, not
        /// summed from the lines.
        /// </summary>
        public string SubTotal { get; set; }
        public string ShippingAmount { get; set; }
        public string Total { get; set; }
    }
}
