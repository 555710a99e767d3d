/*
 * Holds the product fields shared by both derived product types; suggested_retail_price is a
 * decimal, while the distributor product's dealer_cost stays a string.
 */
namespace AxisBusinessService.Model.GearfireApi {
  public class GearfireProductBase {
    public string upc {
      get;
      set;
    }

    public string title {
      get;
      set;
    }

    public string category_desc {
      get;
      set;
    }

    public string department_desc {
      get;
      set;
    }

    public string manufacturer {
      get;
      set;
    }

    public string model {
      get;
      set;
    }

    public decimal suggested_retail_price {
      get;
      set;
    }
  }
}
