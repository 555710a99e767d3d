/*
 * Wraps a status and a message around one order's check data.
 */
namespace AxisBusinessService.Model.GearfireApi {
  public class GearfireCheckOrderSuccessResponse {
    public string status {
      get;
      set;
    }

    public string message {
      get;
      set;
    }

    public GearfireCheckOrderResponse data {
      get;
      set;
    }
  }
}
