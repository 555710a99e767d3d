/*
 * Carries a message and an exception text, both settable strings.
 */
namespace AxisBusinessService.Model.GearfireApi {
  public class GearfireCatalogErrorResponse {
    public string message {
      get;
      set;
    }

    public string exception {
      get;
      set;
    }
  }
}
