namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// A postal address handed to the accounting package.
    /// </summary>
    public interface IAddress
    {
        string Address1 { get; set; }

        string Address2 { get; set; }

        string Address3 { get; set; }

        string City { get; set; }

        string State { get; set; }

        string PostalCode { get; set; }

        string Country { get; set; }
    }
}
