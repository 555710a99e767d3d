/*
 * Describes one ordered line: the product, an int quantity, a distributor block, and string fields
 * for prices, status, ship date, shipping method and warehouse.
 */
namespace AxisBusinessService.Model.GearfireApi {
  public class GearfireCheckOrderItemData {
    public GearfireCheckOrderResponseProduct product {
      get;
      set;
    }

    public int quantity {
      get;
      set;
    }

    /// <summary>
    /// Prices are strings here, so any arithmetic needs a decimal parse first.
    /// </summary>
    public string item_price {
      get;
      set;
    }

    public string item_status {
      get;
      set;
    }

    // "Not Shipped" if nothing is available
    public string date_shipped {
      get;
      set;
    }

    // "0" if nothing is available
    public string shipping_method {
      get;
      set;
    }

    public string warehouse_id {
      get;
      set;
    }

    // this will be the same as the item_price
    public string fulfilled_price {
      get;
      set;
    }

    public GearfireCheckOrderItemDistributor distributor {
      get;
      set;
    }
  }

  public class GearfireCheckOrderItemDistributor {
    /// <summary>
    /// Nullable, so a line with no distributor id keeps null rather than 0.
    /// </summary>
    public int? distributor_id {
      get;
      set;
    }

    public string distributor_code {
      get;
      set;
    }

    public string distributor_po_number {
      get;
      set;
    }
  }
}
