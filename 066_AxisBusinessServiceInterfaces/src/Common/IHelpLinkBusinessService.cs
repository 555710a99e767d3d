namespace AxisBusinessService.Interfaces.Common
{
    /// <summary>
    /// Online help pages, looked up by help link ID.
    /// </summary>
    public interface IHelpLinkBusinessService
    {
        string GetHelpLinkURL(string helpLinkID);
    }
}
