/*
 * Selectable grid row for picking products to add to an inventory group. IsSelected implements
 * ISelected and raises change notifications through SetProperty, so checkbox edits reach bound
 * views. ProductId and DescriptorIDs stay hidden from generated columns. The remaining fields are
 * read-only display data such as UPC, descriptors, quantity on hand, and last count and sale
 * dates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Interfaces;
using Prism.Mvvm;

namespace AxisBusinessService.Model.InventoryManagement
{
    using AxisCommonModel.Attributes;
    
    public class InventoryGroupAddModel : BindableBase, ISelected
    {
        [Display(AutoGenerateField = false)]
        public long ProductId { get; set; }

        /// <summary>
        /// DescriptorIDs is hidden from the grid and may be null, because nothing here sets it.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public IEnumerable<int> DescriptorIDs { get; set; }

        private bool _isSelected;
        /// <summary>
        /// The empty Name gives the checkbox column no header text, and AutoGenerateFilter = false
        /// leaves that column without a filter.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "", Description = "Select/Deselect All", AutoGenerateFilter = false)]
        [ReadOnly(false)]
        public bool IsSelected { get { return _isSelected; } set { SetProperty(ref _isSelected, value); } }

        [Display(Name = "UPC", Description = "Product UPC")]
        public string ProductUpc { get; set; }

        [Display(Name = "Item Description", Description = "Item Description")]
        public string Description { get; set; }

        [Display(Name = "Department", Description = "Department Attribute Descriptor")]
        public string Department { get; set; }

        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
        public string Manufacturer { get; set; }

        [Display(Name = "Item", Description = "Item Attribute Descriptor")]
        public string ItemAttribute { get; set; }

        /// <summary>
        /// Quantity on hand is a decimal here, unlike the int used by InventoryCountModel.
        /// </summary>
        [Display(Name = "QoH", Description = "Quantity on Hand")]
        public decimal PhysicalQoH { get; set; }

        /// <summary>
        /// Both dates are nullable, so a product that was never counted or never sold shows an
        /// empty cell.
        /// </summary>
        [Display(Name = "Date Counted", Description = "Date of Product Stock Adjustment")]
        public DateTime? LastCountDate { get; set; }

        [Display(Name = "Date Sold", Description = "Date Sold to Customer")]
        public DateTime? LastSoldDate { get; set; }
    }
}
