using Axis.Shared.Common.Enums;
using Prism.Mvvm;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.ProductSell
{
    /// <summary>
    /// A product linked to a parent product either as a suggested product or as an auto-added one.
    /// The two flags are views of SellType and are always opposite once a type is set.
    /// </summary>
    public class ProductSellModel : BindableBase
    {
        #region Private Fields

        /// <summary>
        /// Holds the qty property for binding
        /// </summary>
        private int _qty;

        /// <summary>
        /// Holds the sell type property for binding
        /// </summary>
        private ProductSellTypeEnum sellType;

        /// <summary>
        /// Holds the priority property for binding
        /// </summary>
        private int? _suggestedPriority;

        #endregion Private Fields

        #region Public Properties

        [Display(AutoGenerateField = false)]
        public int ProductSellID { get; set; }

        [Display(AutoGenerateField = false)]
        public Int64 ParentProductID { get; set; }

        [Display(AutoGenerateField = false)]
        public Int64 SellProductID { get; set; }

        [Display(AutoGenerateField = false)]
        public decimal ProductPrice { get; set; }

        [Display(AutoGenerateField = false)]
        public Guid? ProductImageID { get; set; }


        [Display(AutoGenerateField = false)]
        public ProductSellTypeEnum SellType
        {
            get
            {
                return sellType;
            }
            set
            {
                // Setting product sell type where the previous type is not default and the new type is not the same as the previous one
                if (sellType != ProductSellTypeEnum.None && sellType != value)
                {
                    // Setting qty to 1 when the prev sell type is suggested product and new type is auto add product
                    if (value == ProductSellTypeEnum.AutoAdd)
                    {
                        Qty = 1;
                    }
                    // Else sets qty to zero when the new sell type is suggested product
                    else if (value == ProductSellTypeEnum.SuggestedAdd)
                    {
                        Qty = 0;
                    }
                }

                SetProperty(ref sellType, value);
                // IsSuggestedProduct, IsAutoAdd and Qty all derive from or depend on SellType, so
                // they are notified after it is stored.
                OnPropertyChanged(() => IsSuggestedProduct);
                OnPropertyChanged(() => IsAutoAdd);
                OnPropertyChanged(() => Qty);
            }
        }

        /// <summary>
        /// The newline in the name splits the column header over two lines.
        /// </summary>
        [Display(Name = "Suggested\nProduct", Description = "Suggested Product")]
        [ReadOnly(false)]
        public bool IsSuggestedProduct
        {
            get
            {
                return SellType == ProductSellTypeEnum.SuggestedAdd;
            }
            set
            {
                if (value)
                {
                    SellType = ProductSellTypeEnum.SuggestedAdd;
                    return;
                }
                // Clearing this flag makes the product auto-added, which has no priority.
                SellType = ProductSellTypeEnum.AutoAdd;
                SuggestedPriority = null;
            }
        }

        [Display(Name = "Suggested\nPriority", Description = "Suggested Priority")]
        [ReadOnly(false)]
        public int? SuggestedPriority
        {
            get { return _suggestedPriority; }

            // This raises change notification twice for the same property, once by name and once
            // by expression.
            set { _suggestedPriority = value; OnPropertyChanged("SuggestedPriority"); OnPropertyChanged(() => SuggestedPriority); }
        }

        [Display(Name = "Auto Add", Description = "Product Automatically Added to Sale")]
        [ReadOnly(false)]
        public bool IsAutoAdd
        {
            get
            {
                return SellType == ProductSellTypeEnum.AutoAdd;
            }
            set
            {
                if (value)
                {
                    // Auto-add products carry no priority, so any existing priority is cleared.
                    SellType = ProductSellTypeEnum.AutoAdd;
                    SuggestedPriority = null;
                }
                else
                {
                    SellType = ProductSellTypeEnum.SuggestedAdd;
                }
            }
        }

        /// <summary>
        /// Range allows 0 to 25. Auto-add rows are held to a minimum of 1 by HasQuantityError.
        /// </summary>
        [Display(Name = "Qty", Description = "Quantity")]
        [Range(0, 25)]
        [ReadOnly(false)]
        public int Qty
        {
            get { return _qty; }

            set { SetProperty(ref _qty, value); }
        }

        /// <summary>
        /// Gets or sets the UPC
        /// </summary>
        [Display(Name = "UPC", Description = "Product UPC")]
        public string ProductUPC { get; set; }

        /// <summary>
        /// Gets or sets the item description
        /// </summary>
        [Display(Name = "Item Description", Description = "Item Description")]
        public string ProductDescription { get; set; }

        /// <summary>
        /// Gets or sets the Department
        /// </summary>
        [Display(Name = "Department", Description = "Department Attribute Descriptor")]
        public string Department { get; set; }

        /// <summary>
        /// Gets or sets the manufacturer
        /// </summary>
        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
        public string Manufacturer { get; set; }

        /// <summary>
        /// Gets or sets the manufacturer number
        /// </summary>
        [Display(Name = "MFG #", Description = "Manufacturer Reference Number")]
        public string ManufacturerNumber { get; set; }

        /// <summary>
        /// Gets or sets the item number
        /// </summary>
        [Display(Name = "Item Number", Description = "Item Number")]
        public string ItemNumber { get; set; }

        /// <summary>
        /// Gets or sets the Quantity on Hand
        /// </summary>
        [Display(Name = "QoH", Description = "Quantity on Hand")]
        public int QoH { get; set; }

        /// <summary>
        /// Auto-add needs a Qty from 1 to 25. A suggested product needs a priority and a Qty from 0
        /// to 25. Nothing raises change notification for this property.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool HasQuantityError
        {
            get
            {
                return
                // Auto add should have qty between 1 and 25
                    (IsAutoAdd && (Qty < 1 || Qty > 25)) ||
                    // Priority should not be empty for Suggested Products
                    ((IsSuggestedProduct && !SuggestedPriority.HasValue) ||
                    (IsSuggestedProduct && Qty < 0) ||
                    (IsSuggestedProduct && Qty > 25));
            }
        }

        #endregion Public Properties
    }
}
