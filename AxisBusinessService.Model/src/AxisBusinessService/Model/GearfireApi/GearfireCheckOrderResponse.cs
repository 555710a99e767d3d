/*
 * Holds one order's check data with every date and charge kept as a string, unlike the parse
 * result type in this namespace, which uses nullable DateTime values.
 */
namespace AxisBusinessService.Model.GearfireApi {
  using System.Collections.Generic;

  public class GearfireCheckOrderResponse {
    public int order_number {
      get;
      set;
    }

    public string order_status {
      get;
      set;
    }

    public string confirmation_number {
      get;
      set;
    }

    public string order_date {
      get;
      set;
    }

    // "null" is returned when the order has not been completed
    public string date_completed {
      get;
      set;
    }
    
    /// <summary>
    /// Charges are strings, so any total needs a decimal parse.
    /// </summary>
    public string shipping_charge {
      get;
      set;
    }
    
    public string insurance_charge {
      get;
      set;
    }
    
    public string tax_charge {
      get;
      set;
    }

    public ICollection<GearfireCheckOrderItemData> order_items {
      get;
      set;
    }
  }
}
