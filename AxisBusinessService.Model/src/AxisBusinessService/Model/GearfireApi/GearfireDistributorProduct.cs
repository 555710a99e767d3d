namespace AxisBusinessService.Model.GearfireApi {
  /// <summary>
  /// Product as listed by a single distributor, combining base product fields with cost and code.
  /// </summary>
  public class GearfireDistributorProduct : GearfireProductBase, IGearfireDistributor {
    /// <summary>
    /// In JSON string, dealer cost is a string such as "74.12"
    /// </summary>
    public string dealer_cost {
      // Text, for the same reason as GearfireDistributor.dealer_cost.
      get;
      set;
    }

    /// <summary>
    /// A string such as "2002", "PA1667035"
    /// </summary>
    public string product_code {
      get;
      set;
    }
  }
}
