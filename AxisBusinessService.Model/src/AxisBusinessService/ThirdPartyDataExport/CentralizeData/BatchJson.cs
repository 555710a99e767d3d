namespace AxisBusinessService.ThirdPartyDataExport.CentralizeData
{
    /// <summary>
    /// One message of a batch sent to a queue, with the id the queue reports it back under.
    /// </summary>
    public class BatchJson
    {
        public long Id { get; set; }
        public string JsonMessage { get; set; }
        public bool IsSent { get; set; }
    }
}
