using System;

namespace AxisBusinessService.Model.WorkOrders
{
    /// <summary>
    /// One line of a gunsmith work order: the product or labor, quantity, regular and charged price,
    /// tax, who works it and whether it is done. IsDirty tells whether the line was edited, so
    /// unedited lines are not saved.
    /// </summary>
    public class GunsmithWorkOrderDetailsModel
    {
        public int CompanyId { get; set; }
        public int StoreId { get; set; }
        public long WorkOrderId { get; set; }
        public long WorkOrderDetailId { get; set; }
        public long ProductId { get; set; }
        public string ProductUpc { get; set; }
        public string ItemNumber { get; set; }
        public string ManufacturerReference { get; set; }
        public string ItemDescription { get; set; }
        public int Quantity { get; set; }
        public decimal RetailPrice { get; set; }
        public decimal SalePrice { get; set; }
        public decimal TaxAmount { get; set; }
        public long? EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public bool IsCompleted { get; set; }
        public DateTime? CompletedDate { get; set; }
        public bool IsLabor { get; set; }
        public bool IsSerializedNonFirearm { get; set; }
        public bool IsDirty { get; set; }
    }
}
