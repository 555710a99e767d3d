namespace Axis.Enterprise.Models.ServiceController
{
    /// <summary>
    /// One failed data-sync message as listed by the cloud web API (api/FailedMessages/...) and by
    /// the local ServiceControl endpoint (errors?status=...); read from their JSON replies. No
    /// member of it is read in this code base yet, so it declares none.
    /// </summary>
    public class FailedMessagesSummary
    {
    }
}
