using System;

namespace Axis.Shared.Models
{
    /// <summary>
    /// A customer as another store sends it: the customer and one address, phone, e-mail and
    /// external link, each keyed by its data sync key (null when not sent).
    /// </summary>
    public interface ICustomerDataModel
    {
        Guid? CustomerDataSyncKey { get; }
        string FirstName { get; }
        string MiddleName { get; }
        string LastName { get; }
        DateTime? DateOfBirth { get; }
        long? MemberCardId { get; }
        int OriginatingStoreId { get; }

        Guid? AddressDataSyncKey { get; }
        string Address1 { get; }
        string Address2 { get; }
        string City { get; }
        string State { get; }
        string Zip { get; }
        string Country { get; }

        Guid? PhoneDataSyncKey { get; }
        string PhoneNumber { get; }

        Guid? EmailDataSyncKey { get; }
        string EmailAddress { get; }

        long? ExternalCustomerId { get; }
        string ExternalSource { get; }
    }
}
