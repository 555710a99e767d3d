/*
 * Describes one line on a layaway: a product or firearm inventory item, its regular and charged
 * prices, cost of goods, an optional discount and its taxes. Every stored setter raises
 * PropertyChanged under its own name, and the tax and kit collections are created empty on first
 * read. The shared-interface members are thin views over these fields: Cost and CostOfGoodsSold
 * read and write PriceCharged and COGSAmount, DetailTaxs and KitDetails expose the typed
 * collections through their interface element types, and Description takes its text from whichever
 * related record is loaded. Layaway sums PriceCharged and these taxes for its active lines.
 */
using TALLARIO.DataLayer.Interfaces;
using AxisConstantLibrary;
using AxisConstantLibrary.Interfaces;
using System;
using System.ComponentModel;
using System.Collections.Generic;
namespace TALLARIO.DataLayer
{
    public class LayawayDetail : DataLayerBase, INotifyPropertyChanged, ISalesInfo, IDetail, IStandardFields, ICompanyStore
    {
        private long _LayawayDetailID;
        private int _CompanyID;
        private int _StoreID;
        private long _LayawayID;
        /// <summary>
        /// Nullable, as is InventoryNumber; Description relies on a Product or a FirearmInventory
        /// record being loaded and yields empty text when neither is.
        /// </summary>
        private long? _ProductID;
        private int? _InventoryNumber;
        private string _SerialNumber = string.Empty;
        private decimal _RegularPrice;
        private decimal _PriceCharged;
        private decimal _COGSAmount;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        /// <summary>
        /// Nullable and separate from Active; Layaway's totals filter only on Active, so a line
        /// counts there whatever this holds.
        /// </summary>
        private bool? _Voided;
        private int? _DiscountDetailID;
        private string _DiscountReason = string.Empty;
        public LayawayDetail() { }
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        { if (PropertyChanged != null) { PropertyChanged(this, e); } }
#region Properties
public long LayawayDetailID { get { return _LayawayDetailID; } set { _LayawayDetailID = value;
OnPropertyChanged(new PropertyChangedEventArgs("LayawayDetailID")); } }
public int CompanyID { get { return _CompanyID; } set { _CompanyID = value;
OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); } }
public int StoreID { get { return _StoreID; } set { _StoreID = value;
OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); } }
public long LayawayID { get { return _LayawayID; } set { _LayawayID = value;
OnPropertyChanged(new PropertyChangedEventArgs("LayawayID")); } }
public long? ProductID { get { return _ProductID; } set { _ProductID = value;
OnPropertyChanged(new PropertyChangedEventArgs("ProductID")); } }
public int? InventoryNumber { get { return _InventoryNumber; } set { _InventoryNumber = value;
OnPropertyChanged(new PropertyChangedEventArgs("InventoryNumber")); } }
public string SerialNumber { get { return _SerialNumber; } set { _SerialNumber = value;
OnPropertyChanged(new PropertyChangedEventArgs("SerialNumber")); } }
public decimal RegularPrice { get { return _RegularPrice; } set { _RegularPrice = value;
OnPropertyChanged(new PropertyChangedEventArgs("RegularPrice")); } }
public decimal PriceCharged { get { return _PriceCharged; } set { _PriceCharged = value;
OnPropertyChanged(new PropertyChangedEventArgs("PriceCharged")); } }
public decimal COGSAmount { get { return _COGSAmount; } set { _COGSAmount = value;
OnPropertyChanged(new PropertyChangedEventArgs("COGSAmount")); } }
public string DiscountReason { get { return _DiscountReason; } set { _DiscountReason = value;
OnPropertyChanged(new PropertyChangedEventArgs("DiscountReason")); } }
public int UpdateUserID { get { return _UpdateUserID; } set { _UpdateUserID = value;
OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); } }
public DateTime UpdateDateTime { get { return _UpdateDateTime; } set { _UpdateDateTime = value;
OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); } }
public string UpdateMachineName { get { return _UpdateMachineName; } set { _UpdateMachineName = value;
OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); } }
public bool Active { get { return _Active; } set { _Active = value;
OnPropertyChanged(new PropertyChangedEventArgs("Active")); } }
public bool? Voided { get { return _Voided; } set { _Voided = value;
OnPropertyChanged(new PropertyChangedEventArgs("Voided")); } }
public int? DiscountDetailID { get { return _DiscountDetailID; } set { _DiscountDetailID = value;
OnPropertyChanged(new PropertyChangedEventArgs("DiscountDetailID")); } }
private FirearmInventory _FirearmInventory;
public virtual FirearmInventory FirearmInventory
{
get { return _FirearmInventory; }
set { _FirearmInventory = value;
OnPropertyChanged(new PropertyChangedEventArgs("FirearmInventory")); }
}
private Layaway _Layaway;
public virtual Layaway Layaway
{
get { return _Layaway; }
set { _Layaway = value;
OnPropertyChanged(new PropertyChangedEventArgs("Layaway")); }
}
private Product _Product;
public virtual Product Product
{
get { return _Product; }
set { _Product = value;
OnPropertyChanged(new PropertyChangedEventArgs("Product")); }
}
private ICollection<LayawayDetailTax> _LayawayDetailTaxes;
public virtual ICollection<LayawayDetailTax> LayawayDetailTaxes
{
// Created on first read so Layaway.Total and Tax can sum every line's taxes without null checks;
// those sums add every TaxAmount in this set unfiltered.
get { if (_LayawayDetailTaxes == null) { _LayawayDetailTaxes = new HashSet<LayawayDetailTax>(); } return _LayawayDetailTaxes; }
set { _LayawayDetailTaxes = value;
OnPropertyChanged(new PropertyChangedEventArgs("LayawayDetailTaxes")); }
}
private ICollection<ProductKitDetail> _ProductKitDetails;
public virtual ICollection<ProductKitDetail> ProductKitDetails
{
get { if (_ProductKitDetails == null) { _ProductKitDetails = new HashSet<ProductKitDetail>(); } return _ProductKitDetails; }
set { _ProductKitDetails = value;
OnPropertyChanged(new PropertyChangedEventArgs("ProductKitDetails")); }
}
private DiscountDetail _DiscountDetail;
public virtual DiscountDetail DiscountDetail
{
get { return _DiscountDetail; }
set { _DiscountDetail = value;
OnPropertyChanged(new PropertyChangedEventArgs("DiscountDetail")); }
}
public string Description
{
get
{
string desc = "";
// Product wins when both are loaded; with neither loaded the result is an empty string.
if (this.Product != null)
{
                      desc = this.Product.ProductDescription;
                  }
else if (this.FirearmInventory != null)
{
desc = this.FirearmInventory.LongDescription;
}
return desc;
}
}
public decimal Cost
{
// Cost maps to the charged price, not to COGSAmount, so a write through either name changes
// PriceCharged and raises a "PriceCharged" notification.
get { return PriceCharged; }
set { PriceCharged = value; }
}
public decimal CostOfGoodsSold
{
// Alias of COGSAmount; setting it raises "COGSAmount", not "CostOfGoodsSold".
get { return COGSAmount; }
set { COGSAmount = value; }
}
public IEnumerable<IDetailTax> DetailTaxs
{
get { return this.LayawayDetailTaxes; }
// The as cast yields null for any value that is not a collection of LayawayDetailTax, such as a
// List<IDetailTax>; the getter then replaces null with a new empty set, so such an assignment
// leaves the line with no taxes.
set { this.LayawayDetailTaxes = value as ICollection<LayawayDetailTax>; }
}
public IEnumerable<IDetail> KitDetails
{
// Read-only; kit lines are exposed through IDetail and can be changed only through
// ProductKitDetails.
get { return this.ProductKitDetails; }
}
/// <summary>
/// Neither of these auto-properties has a backing field or raises a change notification.
/// </summary>
public string ProductUPC { get; set; }
public bool CanBeReturned { get; set; }
#endregion
}
}
