namespace AxisBusinessService.Model.DataModels
{
    /// <summary>
    /// A customer and the card contract kept with the payment host for a recurring membership
    /// charge; every value is text as the host's customer and contract records take it.
    /// </summary>
    public class PaywareCustomerInfoModel
    {
        public string MerchantCustomerId { get; set; }
        public string CompanyName { get; set; }
        public string Salutation { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MiddleInitial { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string PrimaryContact { get; set; }
        public string PrimaryPhone { get; set; }
        public string EmailAddress { get; set; }
        public string MerchantContractId { get; set; }
        public string EncryptedPrimaryAccountNumber { get; set; }
        public string PrimaryExpirationMonth { get; set; }
        public string PrimaryExpirationYear { get; set; }
    }
}
