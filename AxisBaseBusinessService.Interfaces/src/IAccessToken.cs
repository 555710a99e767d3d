namespace AxisBaseBusinessService.Interfaces
{
    /// <summary>
    /// Hands out a bearer token for a web API, logging in when there is no valid one.
    /// </summary>
    public interface IAccessToken
    {
        string GetAccessToken();
    }
}
