namespace AxisBusinessService.ThirdPartyDataExport.CentralizeData
{
    /// <summary>
    /// One received item of a receiving message.
    /// </summary>
    public class CentralReceivingItem
    {
        public string ReceivingId { get; set; }
        public string ProductId { get; set; }
        public string Upc { get; set; }
        public int Qty { get; set; }
        public decimal Cost { get; set; }
    }
}
