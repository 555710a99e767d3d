namespace AxisBusinessService.Model.GearfireApi {
  /// <summary>
  /// One distributor's offer for a product.
  /// </summary>
  public class GearfireDistributor : IGearfireDistributor {
    public string distributor {
      get;
      set;
    }

    /// <summary>
    /// In JSON string, dealer cost is a string such as "74.12";
    /// </summary>
    public string dealer_cost {
      // Kept as text to match the JSON; parse it with an invariant culture so "74.12" is not
      // misread where the comma is the decimal separator.
      get;
      set;
    }

    /// <summary>
    /// An integer value such as 0, 10, 30. 
    /// </summary>
    public int available {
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
