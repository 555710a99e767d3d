namespace AxisBusinessService.Model.DataModels
{
    /// <summary>
    /// Name of a customer, e.g. the one a special order line is received for.
    /// </summary>
    public class CustomerModel
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Suffix { get; set; }

        /// <summary>
        /// First and last name trimmed and joined by a space, then the suffix when there is one,
        /// e.g. "Ann Lee Jr".
        /// </summary>
        public string FullName
        {
            get
            {
                var customerName = (FirstName ?? string.Empty).Trim() + " " + (LastName ?? string.Empty).Trim();
                if (!string.IsNullOrWhiteSpace(Suffix))
                {
                    customerName = customerName + " " + Suffix;
                }
                return customerName;
            }
        }
    }
}
