namespace AxisBusinessService.Interfaces.Common
{
    /// <summary>
    /// The help pages of the screens.
    /// </summary>
    public interface IHelpLinkBusinessService
    {
        /// <summary>
        /// The address of the help page stored under the id.
        /// </summary>
        string GetHelpLinkURL(string helpLinkID);
    }
}
