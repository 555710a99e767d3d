/*
 * Holds a vendor return with its RMA number, date, vendor and an optional linked purchase order.
 */
using System;
using System.Collections.Generic;

namespace AxisBusinessService.Model.DataModels
{
    public class VendorReturnModel : BaseModel
    {
        /// <summary>
        /// ReturnedItems starts as an empty list, so a new return has no items instead of null.
        /// </summary>
        public VendorReturnModel()
        {
            ReturnedItems = new List<ReturnedItemModel>();
        }
        public string RMANumber { get; set; }
        public DateTime ReturnDate { get; set; }
        public long? ReturnsPurchaseOrderId { get; set; }
        public int VendorId { get; set; }

        public List<ReturnedItemModel> ReturnedItems { get; set; }

    }
}
