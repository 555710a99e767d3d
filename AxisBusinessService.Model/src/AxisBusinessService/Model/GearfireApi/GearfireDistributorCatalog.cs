namespace AxisBusinessService.Model.GearfireApi {
  using System.Collections.Generic;

  /// <summary>
  /// Groups the products offered by one distributor.
  /// </summary>
  public class GearfireDistributorCatalog {
    /// <summary>
    /// Represents the distributor (a three letter string such as "SGF")
    /// </summary>
    public string Distributor {
      get;
      set;
    }

    /// <summary>
    /// Not initialised; null until assigned.
    /// </summary>
    public ICollection<GearfireDistributorProduct> Products {
      get;
      set;
    }
  }
}
