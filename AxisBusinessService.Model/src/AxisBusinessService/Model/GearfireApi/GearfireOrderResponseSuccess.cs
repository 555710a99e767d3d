/*
 * Holds a successful order reply: a status and message wrap data with the order id and number, a
 * status for each product and a list of invalid product ids.
 */
namespace AxisBusinessService.Model.GearfireApi {
  using System.Collections.Generic;

  public class GearfireOrderResponseSuccess {
    public string status {
      get;
      set;
    }

    public string message {
      get;
      set;
    }

    public GearfireOrderResponseSuccessData data {
      get;
      set;
    }
  }

  public class GearfireOrderResponseSuccessData {
    public int order_id {
      get;
      set;
    }

    public int order_number {
      get;
      set;
    }

    public ICollection<GearfireProductStatus> products {
      get;
      set;
    }

    public ICollection<int> invalid_products {
      get;
      set;
    }
  }

  public class GearfireProductStatus {
    public int product_id {
      get;
      set;
    }

    /// <summary>
    /// Requested and fulfilled counts sit side by side, so the shortfall for a product is
    /// qty_requested minus qty_fulfilled.
    /// </summary>
    public int qty_requested {
      get;
      set;
    }

    public int qty_fulfilled {
      get;
      set;
    }
  }
}
