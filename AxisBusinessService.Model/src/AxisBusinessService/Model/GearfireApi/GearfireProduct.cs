/*
 * Extends the shared product base with a long id, a link name, an image path and a sequence of
 * per-distributor records.
 */
namespace AxisBusinessService.Model.GearfireApi {
  using System.Collections.Generic;

  public class GearfireProduct : GearfireProductBase {
    public long id {
      get;
      set;
    }

    public string link_name {
      get;
      set;
    }

    public string img_path {
      get;
      set;
    }

    public IEnumerable<GearfireDistributor> distributor_data {
      get;
      set;
    }
  }
}
