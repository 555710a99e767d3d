/*
 * Holds an error code string and a message string.
 */
namespace AxisBusinessService.Model.GearfireApi {
  public class GearfireInvalidTokenResponse {
    public string error {
      get;
      set;
    }

    public string message {
      get;
      set;
    }
  }
}
