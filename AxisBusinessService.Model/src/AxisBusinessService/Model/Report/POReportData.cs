/*
 * Holds a purchase order's header fields as text, plus its line items. The line-item collection is
 * null until assigned.
 */
using System.Collections.ObjectModel;

namespace AxisBusinessService.Model.Report
{
    public class POReportData
    {
        public string PONumber { get; set; }
        public string ShipDate { get; set; }
        public string ShipVia { get; set; }
        public string CancellationDate { get; set; }

        public ObservableCollection<POReportLineItem> POReportLineItems { get; set; }
    }
}
