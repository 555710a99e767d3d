/*
 * Holds one product's entry in a sale event and works out the price and discount a user sees. A
 * stored sale can be expressed three ways: a fixed DollarDiscount, a fractional
 * PercentageDiscount, or an explicit SalePrice. The three Visible properties each use the same
 * order of preference: dollar discount first, then percentage, then sale price. From whichever one
 * is set they derive the other two against the linked Product's Price. Setters store the value and
 * raise PropertyChanged with the property's name.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
  public class SaleItem : DataLayerBase, IStandardFields, ICompanyStore
  {
    private long _SaleItemID;
    private int _CompanyID;
    private int _StoreID;
    private int _SaleEventID;
    private long _ProductID;
    private int _UpdateUserID;
    private DateTime _UpdateDateTime;
    private string _UpdateMachineName = string.Empty;
    private bool _Active;
    /// <summary>
    /// Stored as a fraction of the product price, as the Visible properties multiply it directly by
    /// Price, so 0.25 means a quarter off.
    /// </summary>
    private decimal _PercentageDiscount;
    private decimal _DollarDiscount;
    private decimal _SalePrice;

    private SaleEvent _SaleEvent;
    private Product _Product;

    public SaleItem()
    {
    }

    public event PropertyChangedEventHandler PropertyChanged;

    private void OnPropertyChanged(PropertyChangedEventArgs e)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, e);
      }
    }

    public long SaleItemID
    {
      get { return _SaleItemID; }
      set
      {
        _SaleItemID = value;
        OnPropertyChanged(new PropertyChangedEventArgs("SaleItemID"));
      }
    }

    public int CompanyID
    {
      get { return _CompanyID; }
      set
      {
        _CompanyID = value;
        OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
      }
    }

    public int StoreID
    {
      get { return _StoreID; }
      set
      {
        _StoreID = value;
        OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
      }
    }

    public int SaleEventID
    {
      get { return _SaleEventID; }
      set
      {
        _SaleEventID = value;
        OnPropertyChanged(new PropertyChangedEventArgs("SaleEventID"));
      }
    }

    public long ProductID
    {
      get { return _ProductID; }
      set
      {
        _ProductID = value;
        OnPropertyChanged(new PropertyChangedEventArgs("ProductID"));
      }
    }

    public int UpdateUserID
    {
      get { return _UpdateUserID; }
      set
      {
        _UpdateUserID = value;
        OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
      }
    }

    public DateTime UpdateDateTime
    {
      get { return _UpdateDateTime; }
      set
      {
        _UpdateDateTime = value;
        OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
      }
    }

    public string UpdateMachineName
    {
      get { return _UpdateMachineName; }
      set
      {
        _UpdateMachineName = value;
        OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
      }
    }

    public bool Active
    {
      get { return _Active; }
      set
      {
        _Active = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Active"));
      }
    }

    public decimal PercentageDiscount
    {
      get { return _PercentageDiscount; }
      set
      {
        _PercentageDiscount = value;
        OnPropertyChanged(new PropertyChangedEventArgs("PercentageDiscount"));
      }
    }

    public decimal DollarDiscount
    {
      get { return _DollarDiscount; }
      set
      {
        _DollarDiscount = value;
        OnPropertyChanged(new PropertyChangedEventArgs("DollarDiscount"));
      }
    }

    public decimal SalePrice
    {
      get { return _SalePrice; }
      set
      {
        _SalePrice = value;
        OnPropertyChanged(new PropertyChangedEventArgs("SalePrice"));
      }
    }

    public virtual SaleEvent SaleEvent
    {
      get { return _SaleEvent; }
      set
      {
        _SaleEvent = value;
        OnPropertyChanged(new PropertyChangedEventArgs("SaleEvent"));
      }
    }

    public virtual Product Product
    {
      get { return _Product; }
      set
      {
        _Product = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Product"));
      }
    }
    /// <summary>
    /// A positive DollarDiscount wins even if a percentage is also set; only when neither discount
    /// is positive is the stored SalePrice returned. For example, Price 200 with DollarDiscount 30
    /// gives 170, and Price 200 with PercentageDiscount 0.1 gives 180. Product must be loaded for
    /// either discount branch.
    /// </summary>
    public decimal VisibleSalePrice
    {
      get
      {
        if (this.DollarDiscount > 0)
        {
          return this.Product.Price - this.DollarDiscount;
        }
        else if (this.PercentageDiscount > 0)
        {
          return this.Product.Price - (this.Product.Price * this.PercentageDiscount);
        }
        else
        {
          return this.SalePrice;
        }
      }
    }
    /// <summary>
    /// Returns the discount as a fraction of Price, whichever way the sale was stored. For example,
    /// Price 200 with DollarDiscount 50 gives 0.25, and Price 200 with SalePrice 150 gives 0.25.
    /// </summary>
    public decimal VisiblePercentDiscount
    {
      get
      {
        if (this.DollarDiscount > 0)
        {
          // Guards the division so a zero-priced product reports no discount instead of throwing.
          if (this.Product.Price == 0) return 0;
          return (this.DollarDiscount / this.Product.Price);
        }
        else if (this.PercentageDiscount > 0)
        {
          return this.PercentageDiscount;
        }
        else
        {
          if (this.Product.Price == 0 || this.SalePrice == 0) return 0;
          return (this.Product.Price - this.SalePrice) / this.Product.Price;
        }
      }
    }
    /// <summary>
    /// Returns the amount taken off Price in currency. For example, Price 200 with
    /// PercentageDiscount 0.1 gives 20, and Price 200 with SalePrice 150 gives 50.
    /// </summary>
    public decimal VisibleDollarDiscount
    {
      get
      {
        if (this.DollarDiscount > 0)
        {
          return this.DollarDiscount;
        }
        else if (this.PercentageDiscount > 0)
        {
          return this.Product.Price * this.PercentageDiscount;
        }
        else
        {
          // A SalePrice of 0 is read as "no sale price set" and yields no discount, rather than
          // the full product price.
          if (this.SalePrice == 0) return 0;
          return (this.Product.Price - this.SalePrice);
        }
      }
    }
  }
}
