/*
 * Pairs an external customer id with the name of its source.
 */
namespace AxisBusinessService.Implementation.DataSync.Model
{
    public class DataSyncExternalCustomer
    {
        public long ExternalCustomerId { get; set; }
        public string ExternalSource { get; set; }
    }
}
