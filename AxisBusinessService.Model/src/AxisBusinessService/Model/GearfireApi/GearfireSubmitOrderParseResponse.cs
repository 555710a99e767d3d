/*
 * Holds the outcome of submitting an order: ids, a two-value status, a message, per-product
 * quantities and invalid product ids.
 */
namespace AxisBusinessService.Model.GearfireApi {
  using System.Collections.Generic;

  public class GearfireSubmitOrderParseResponse {
    public int OrderId {
      get;
      set;
    }

    public int OrderNumber {
      get;
      set;
    }

    /// <summary>
    /// Defaults to Error, the enum's first value.
    /// </summary>
    public GearfireSubmitStatusEnum.SubmitStatus SubmitStatus {
      get;
      set;
    }

    public string Message {
      get;
      set;
    }

    public ICollection<GearfireProductStatus> Products {
      get;
      set;
    }

    public ICollection<int> InvalidProducts {
      get;
      set;
    }
  }
}
