/*
 * Carries only a customer's first and last name.
 */
namespace UIModels.DataSync
{
    public class CustomerInformation
    {
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
    }
}
