/*
 * One row of the merge dialog's purchase order list: the order's shown fields and a selection
 * flag that tells listeners when it changes.
 */
using System;
using AxisCommonModel.Interfaces;
using Prism.Mvvm;

namespace Axis.WPF.Common.Dialogs.Models
{
    public class MergePurchaseOrderModel : BindableBase, ISelected
    {
        private bool _isSelected;

        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetProperty(ref _isSelected, value); }
        }

        public long PurchaseOrderID { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public DateTime? PurchaseOrderDate { get; set; }
        public string VendorOrderNumber { get; set; }
        public DateTime ShipDate { get; set; }
        public string ShipVia { get; set; }
        public string ZenlaNexStage { get; set; }
        public decimal OrderTotal { get; set; }
        public string UpdateUserName { get; set; }
        public string EmployeeLastName { get; set; }
        public string ReceivedStatusDisplay { get; set; }
    }
}
