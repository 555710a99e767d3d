#region

using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Helpers;
using Axis.Shared.Models;
using AxisBaseDataService.Implementation;
using AxisDataService.Interfaces.CustomerAdminService;

#endregion

namespace AxisDataService.Implementation.CustomerAdmin
{
	/// <summary>
	/// Reads the store's customers in the form the customer import takes them: every field as text,
	/// with the customer's preferred address, phone and email.
	/// </summary>
	[Export(typeof (ICustomerRetrievalDataService))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class CustomerRetrievalDataService : DataServiceBase, ICustomerRetrievalDataService
	{
		/// <summary>
		/// Gets all customers.
		/// </summary>
		/// <returns>IList&lt;CustomerBusinessModel&gt;.</returns>
		public IList<CustomerBusinessModel> GetAllCustomers()
		{
			// The same customers as the customer admin service lists: active, in the current
			// company and store.
			return ResolveDataService<ICustomerAdminDataService>().GetAllCustomers()
				.Include(c => c.CustomerXAddresses.Select(x => x.Address))
				.Include(c => c.CustomerXPhones.Select(x => x.Phone))
				.Include(c => c.CustomerXEmails.Select(x => x.Email))
				.Include(c => c.ExternalCustomers)
				.ToList()
				.Select(ToBusinessModel)
				.ToList();
		}

		/// <summary>
		/// Dates are written MM/dd/yyyy and the phone's voice and text flags Y or N, as the import
		/// reads them back; a customer without a preferred address, phone or email leaves those
		/// fields empty.
		/// </summary>
		private static CustomerBusinessModel ToBusinessModel(Customer customer)
		{
			var address = customer.PreferredAddress;
			var phone = customer.PreferredPhone;
			var email = customer.PreferredEmail;
			var externalCustomer = customer.ExternalCustomers.FirstOrDefault();

			return new CustomerBusinessModel
			{
				StoreId = customer.StoreID.ToString(),
				FirstName = customer.FirstName,
				MiddleName = customer.MiddleName,
				LastName = customer.LastName,
				Suffix = customer.Suffix,
				Gender = customer.Gender,
				Company = customer.CompanyName,
				DateOfBirth = DateUtilities.FormatDateMMDDYYYY(customer.DateOfBirth),
				AliasId = customer.AliasID,
				TaxId = customer.TaxID,
				Id1 = customer.PrimaryIDNumber,
				IdSource1 = customer.PrimaryIDSource,
				IdExpiration1 = DateUtilities.FormatDateMMDDYYYY(customer.PrimaryIDExpiration),
				Id2 = customer.SecondaryIDNumber,
				IdSource2 = customer.SecondaryIDSource,
				IdExpiration2 = DateUtilities.FormatDateMMDDYYYY(customer.SecondaryIDExpiration),
				Id3 = customer.TertiaryIDNumber,
				IdSource3 = customer.TertiaryIDSource,
				IdExpiration3 = DateUtilities.FormatDateMMDDYYYY(customer.TertiaryIDExpiration),
				Ffl = customer.FFL,
				Notes = customer.Note,
				AddressType = address?.AddressType,
				Country = address?.AddressCountry,
				Address = address?.Address1,
				Address2 = address?.Address2,
				City = address?.AddressCity,
				StateProvinceRegion = address?.AddressState,
				Zip = address?.AddressZip,
				PhoneType = phone?.PhoneType,
				Voice = phone == null ? null : phone.Voice ? "Y" : "N",
				Text = phone == null ? null : phone.TextMsg ? "Y" : "N",
				Phone = phone?.PhoneNumber,
				EmailType = email?.EmailType,
				EmailAddress = email?.EmailAddr,
				ExternalCustomerID = externalCustomer?.ExternalCustomerID,
				ExternalSource = externalCustomer?.ExternalSource
			};
		}
	}
}
