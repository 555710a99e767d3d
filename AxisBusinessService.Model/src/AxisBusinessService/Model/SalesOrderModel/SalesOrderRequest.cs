/*
 * Filters sales orders through public fields; the status and type arrays hold byte codes, and any
 * field may be null.
 */
using System;

namespace AxisBusinessService.Model.SalesOrderModel
{
    public class SalesOrderRequest
    {
        public DateTime? StartDate;
        public DateTime? EndDate;
        public string SalesOrderNumber;
        public byte[] OrderStatuses;
        public byte[] OrderTypes;
        public long? BillToCustomerID;
    }
}
