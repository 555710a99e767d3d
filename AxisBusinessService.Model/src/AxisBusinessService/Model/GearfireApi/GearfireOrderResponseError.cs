/*
 * Holds a failed order reply: status and message strings, plus a collection of entries that each
 * carry one message.
 */
namespace AxisBusinessService.Model.GearfireApi {
  using System.Collections.Generic;

  public class GearfireOrderResponseError {
    public string status {
      get;
      set;
    }

    public string message {
      get;
      set;
    }

    public ICollection<GearfireOrderResponseErrorDataMessage> data {
      get;
      set;
    }
  }

  public class GearfireOrderResponseErrorDataMessage {
    public string message {
      get;
      set;
    }
  }
}
