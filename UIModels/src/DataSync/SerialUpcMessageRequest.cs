/*
 * Product UPC with an active flag.
 */
namespace UIModels.DataSync
{
    public class SerialUpcMessageRequest
    {
        public string ProductUpc { get; set; }
        public bool Active { get; set; }
    }
}
