/*
 * Holds a failed check reply: status and message strings, plus a collection of entries that each
 * carry one message.
 */
namespace AxisBusinessService.Model.GearfireApi {
  using System.Collections.Generic;

  public class GearfireCheckOrderErrorResponse {
    public string status {
      get;
      set;
    }

    public string message {
      get;
      set;
    }

    public ICollection<GearfireCheckOrderResponseErrorDataMessage> data {
      get;
      set;
    }
  }

  public class GearfireCheckOrderResponseErrorDataMessage {
    public string message {
      get;
      set;
    }
  }
}
