/*
 * One selectable row in a product search grid. Only the selection flag raises change
 * notifications, so a bound checkbox updates when it is toggled in code.
 */
using AxisCommonModel.Attributes;
using AxisCommonModel.Interfaces;
using Prism.Mvvm;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Product
{
    public class ProductSearchModel : BindableBase, ISelected
    {
        private bool _isSelected;

        /// <summary>
        /// SetProperty notifies listeners only when the value actually changes. The column has an
        /// empty header, and its description reads Select/Deselect All.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "", Description = "Select/Deselect All", AutoGenerateFilter = false)]
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                SetProperty(ref _isSelected, value);
            }
        }

        /// <summary>
        /// ProductID is hidden from the grid but kept so a selected row can be traced back to its
        /// product.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public long ProductID { get; set; }

        [Display(Name = "UPC")]
        public string ProductUPC { get; set; }

        [Display(Name = "Item Description")]
        [ColumnGeneration(Width = 400)]
        public string ProductDescription { get; set; }

        [Display(Name = "MFG #")]
        public string ManufacturerNumber { get; set; }

        [Display(Name = "Manufacturer")]
        public string Manufacturer { get; set; }

        [Display(Name = "QoH")]
        public int PhysicalQoH { get; set; }

        [Display(Name = "Retail Price")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal RetailPrice { get; set; }
    }
}
