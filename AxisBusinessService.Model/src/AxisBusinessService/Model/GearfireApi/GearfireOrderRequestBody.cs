/*
 * Builds an order request: products with integer ids and quantities, a po_number, and a fixed
 * order type.
 */
namespace AxisBusinessService.Model.GearfireApi {
  using System.Collections.Generic;

  public class GearfireOrderRequestBody {
    public string order_type {
      // Read-only; every instance reports "auto".
      get {
        return "auto";
      }
    }

    public List<GearfireOrderProduct> products {
      get;
      set;
    }

    public string po_number {
      get;
      set;
    }
  }

  public class GearfireOrderProduct {
    public int product_id {
      get;
      set;
    }

    public int quantity {
      get;
      set;
    }
  }
}
