namespace AxisBusinessService.Model.GearfireApi {
  using System;

  /// <summary>
  /// One product line in a distributor order.
  /// </summary>
  public class GearfireDistributorOrderDetail {
    public int GearfireProductId {
      get;
      set;
    }

    public int Quantity {
      get;
      set;
    }

    public decimal Cost {
      get;
      set;
    }

    /// <summary>
    /// Null when the reply gave "Not Shipped" or another non-date value.
    /// </summary>
    public DateTime? DateShipped {
      get;
      set;
    }

    /// <summary>
    /// The distributor's status of the line, as the check-order reply gives it.
    /// </summary>
    public string ItemStatus {
      get;
      set;
    }
  }
}
