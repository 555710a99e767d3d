/*
 * Holds a checked order in Pascal-case form: status and message text, an integer order number, a
 * confirmation number, nullable order and completion dates, and the item lines.
 */
namespace AxisBusinessService.Model.GearfireApi {
  using System;
  using System.Collections.Generic;

  public class GearfireCheckOrderParseResponse {
    public string CheckOrderStatus {
      get;
      set;
    }

    public string Message {
      get;
      set;
    }

    public int OrderNumber {
      get;
      set;
    }

    public string ConfirmationNumber {
      get;
      set;
    }

    public DateTime? DateOrdered {
      get;
      set;
    }

    public DateTime? DateCompleted {
      get;
      set;
    }

    public ICollection<GearfireCheckOrderItemData> Items {
      get;
      set;
    }
  }
}
