/*
 * Holds an order acknowledgement: the order number as a string beside the integer order number,
 * status and message text, a confirmation number, nullable dates and a list of per-distributor
 * orders.
 */
namespace AxisBusinessService.Model.GearfireApi {
  using System;
  using System.Collections.Generic;

  public class GearfireGetAcknowledgementResult {
    public string AxisOrderNumber {
      get;
      set;
    }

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

    public List<GearfireDistributorOrder> Orders {
      get;
      set;
    }
  }
}
