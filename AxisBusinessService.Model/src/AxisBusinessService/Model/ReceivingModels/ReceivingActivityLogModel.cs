/*
 * Pairs an optional vendor invoice or purchase order with an optional employee id, an employee
 * name and a machine name.
 */
namespace AxisBusinessService.Model.ReceivingModels
{
    public class ReceivingActivityLogModel
    {
        public long Id { get; set; }
        public long? VendorInvoiceId { get; set; }
        public long? PurchaseOrderId { get; set; }
        public int? EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public string MachineName { get; set; }
    }
}
