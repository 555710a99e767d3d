/*
 * Holds a token reply: the token type, an int lifetime in expires_in, an access token and a
 * refresh token.
 */
namespace AxisBusinessService.Model.GearfireApi {
  public class GearfireTokenResponse {
    public string token_type {
      get;
      set;
    }

    public int expires_in {
      get;
      set;
    }

    public string access_token {
      get;
      set;
    }

    public string refresh_token {
      get;
      set;
    }
  }
}
