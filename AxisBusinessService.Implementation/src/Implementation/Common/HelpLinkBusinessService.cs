/*
 * Looks up a help link row by its ID in a fresh data context and returns its URL, or null when no
 * row matches.
 */
using System.ComponentModel.Composition;
using AxisBusinessService.Interfaces.Common;
using System.Linq;

namespace AxisBusinessService.Implementation.Common
{
    [Export(typeof(IHelpLinkBusinessService))]
    public class HelpLinkBusinessService : IHelpLinkBusinessService
    {
        public string GetHelpLinkURL(string helpLinkID)
        {
            using (var context = new TALLARIO.DataLayer.TALLARIOEntities())
            {
                var helpLink = context.HelpLinks.FirstOrDefault(link => link.HelpLinkID == helpLinkID);
                // A missing ID gives null rather than an exception, so callers must handle a null
                // URL.
                return helpLink == null ? null : helpLink.URL;
            }
        }

    }
}
