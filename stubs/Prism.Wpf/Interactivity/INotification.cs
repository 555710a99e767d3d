// Stand-in for Prism's interaction-request namespace (Prism.Interactivity.InteractionRequest); Prism is not served by
// any registry. VALSAVEX.Common.Infrastructure's IVendorInfoForFirearmViewModel imports the namespace and names none of
// its types; this declares the notification content a view model hands to a view.
namespace Prism.Interactivity.InteractionRequest
{
    /// <summary>
    /// Content of a notification a view model asks the view to show.
    /// </summary>
    public interface INotification
    {
        string Title { get; set; }

        object Content { get; set; }
    }
}
