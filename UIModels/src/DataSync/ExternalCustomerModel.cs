/*
 * Pairs a numeric external customer id with the name of its source.
 */
namespace UIModels.DataSync
{
    public class ExternalCustomerModel
    {
        public long ExternalCustomerId { get; set; }

        public string ExternalSource { get; set; }

    }
}
