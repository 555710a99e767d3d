namespace AxisBusinessService.ThirdPartyDataExport.CentralizeData
{
    /// <summary>
    /// The company as sent to the central database's company queue.
    /// </summary>
    public class CentralCompany
    {
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
    }
}
