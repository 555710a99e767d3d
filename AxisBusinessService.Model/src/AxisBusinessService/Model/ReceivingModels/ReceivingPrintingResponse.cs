/*
 * Returns two lists of printable items, regular and special-order. The constructor creates both
 * lists empty, so callers can add items without null checks.
 */
using System.Collections.Generic;

namespace AxisBusinessService.Model.ReceivingModels
{
    public class ReceivingPrintingResponse
    {
        public ReceivingPrintingResponse()
        {
            PrintableItems = new List<PrintableItem>();
            SpecialOrderPrintableItems = new List<PrintableItem>();
        }

        public List<PrintableItem> PrintableItems { get; set; }
        public List<PrintableItem> SpecialOrderPrintableItems { get; set; }        
    }
}
