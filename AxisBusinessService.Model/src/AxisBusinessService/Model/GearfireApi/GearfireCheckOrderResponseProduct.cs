/*
 * Pairs an integer product id with its description string.
 */
namespace AxisBusinessService.Model.GearfireApi {
  public class GearfireCheckOrderResponseProduct {
    public int product_id {
      get;
      set;
    }

    public string product_description {
      get;
      set;
    }
  }
}
