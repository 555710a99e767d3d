/*
 * Holds one listing reply: integer counters for timestamp, memory peak, offsets and total, the
 * dealer domain and id, a next_page string, a message and a sequence of products.
 */
namespace AxisBusinessService.Model.GearfireApi {
  using System.Collections.Generic;

  public class GearfireCatalogResponse {
    public string export_key {
      get;
      set;
    }

    public int timestamp {
      get;
      set;
    }

    public int memory_peak {
      get;
      set;
    }

    public int offset {
      get;
      set;
    }

    public int nextoffset {
      get;
      set;
    }

    public string next_page {
      get;
      set;
    }

    public int total {
      get;
      set;
    }

    public string dealer_domain {
      get;
      set;
    }

    public long dealer_id {
      get;
      set;
    }

    /// <summary>
    /// Stays null when nothing assigns it, so iterate it only after a null check.
    /// </summary>
    public IEnumerable<GearfireProduct> products {
      get;
      set;
    }

    public string message {
      get;
      set;
    }
  }
}
