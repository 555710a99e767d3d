using System.ComponentModel.Composition;
using System.Linq;
using FenveNor.Services.Core.Configuration;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Helpers;
using AxisBaseDataService.Implementation;
using AxisBusinessService.Model.Firearms;
using AxisDataService.Interfaces.FirearmServices;

namespace AxisDataService.Implementation.FirearmServices
{
	[Export(typeof(IFirearmTransactionDataService))]
	[PartCreationPolicy(CreationPolicy.NonShared)]

	public class FirearmTransactionDataService : IFirearmTransactionDataService
	{
		/// <summary>
		/// Only CompanyId is read from these settings, so neither report filters by store.
		/// </summary>
		private readonly ICompanyStoreSettings _companyStoreSettings;

		[ImportingConstructor]
		public FirearmTransactionDataService(ICompanyStoreSettings companyStoreSettings)
		{
			_companyStoreSettings = companyStoreSettings;
		}

		/// <summary>
		/// An empty transactionType matches every type, and both startDate and endDate are
		/// inclusive bounds.
		/// </summary>
		public System.Collections.ObjectModel.ObservableCollection<FirearmTransactionModel> GetFirearmTransactionReport(string transactionType, System.DateTime startDate, System.DateTime endDate)
		{
			using (var context = new TALLARIOEntities())
			{
				// Filters are applied at the transaction level and then flattened, so one
				// transaction with three active inbound firearms yields three rows.
				var inboundFirearms =
					context.FirearmTransactions.Where(
						t => t.Active && t.CompanyID == _companyStoreSettings.CompanyId)
						.Where(t => transactionType == "" || t.TransactionType == transactionType)
						.Where(t => t.TransactionDate >= startDate && t.TransactionDate <= endDate)
						.SelectMany(t => t.InboundFirearms)
						.Where(i => i.Active);
				// CustomerName falls back from customer to vendor to an empty string: a
				// transaction with no customer but vendor "Acme " gives "Acme", and one with
				// neither gives "".
				var inReport = inboundFirearms.Select(i => new
															{
																i,
																i.FirearmInventory,
																i.FirearmTransaction,
																FirearmTransEmployee = i.FirearmTransaction.Employee,
																FirearmTransCustomer = i.FirearmTransaction.Customer,
																FirearmTransVendor = i.FirearmTransaction.Vendor
															}).Select(i => new FirearmTransactionModel
															{
																EmployeeName =
																	i.FirearmTransEmployee.FirstName.Trim() + " " +
																	i.FirearmTransEmployee.LastName.Trim(),
																CustomerName = i.FirearmTransCustomer != null
																			? i.FirearmTransCustomer.FirstName.Trim() + " " + i.FirearmTransCustomer.LastName.Trim()
																			: i.FirearmTransVendor != null ? i.FirearmTransVendor.VendorName.Trim() : "",
																TransactionDate = i.FirearmTransaction.TransactionDate,
																TransactionNumber = i.FirearmTransaction.TransactionNumber,
																TransactionType = i.FirearmTransaction.TransactionType,
																Status = "I", // InBound Firearm
																Manufacturer = i.FirearmInventory.Manufacturer,
																Model = i.FirearmInventory.Model,
																SerialNumber = i.FirearmInventory.SerialNumber,
																GaugeCaliber = i.FirearmInventory.GaugeCaliber,
																TypeOfAction = i.FirearmInventory.TypeOfAction,
																BarrelLength = i.FirearmInventory.BarrelLength
															}).ToList();

				// Repeats the inbound filters exactly, so any change to the type or date filtering
				// has to be made in both queries to keep the two halves consistent.
				var outboundFirearms =
					context.FirearmTransactions.Where(
						t => t.Active && t.CompanyID == _companyStoreSettings.CompanyId)
						.Where(t => transactionType == "" || t.TransactionType == transactionType)
						.Where(t => t.TransactionDate >= startDate && t.TransactionDate <= endDate)
						.SelectMany(t => t.OutboundFirearms)
						.Where(i => i.Active);
				// Same projection as the inbound rows; only Status differs, so a row's direction
				// can be told from its Status alone.
				var outReport = outboundFirearms.Select(i => new
															{
																i,
																i.FirearmInventory,
																i.FirearmTransaction,
																FirearmTransEmployee = i.FirearmTransaction.Employee,
																FirearmTransCustomer = i.FirearmTransaction.Customer,
																FirearmTransVendor = i.FirearmTransaction.Vendor
															}).Select(i => new FirearmTransactionModel
															{
																EmployeeName =
																	i.FirearmTransEmployee.FirstName.Trim() + " " +
																	i.FirearmTransEmployee.LastName.Trim(),
																CustomerName = i.FirearmTransCustomer != null
																			? i.FirearmTransCustomer.FirstName.Trim() + " " + i.FirearmTransCustomer.LastName.Trim()
																			: i.FirearmTransVendor != null ? i.FirearmTransVendor.VendorName.Trim() : "",
																TransactionDate = i.FirearmTransaction.TransactionDate,
																TransactionNumber = i.FirearmTransaction.TransactionNumber,
																TransactionType = i.FirearmTransaction.TransactionType,
																Status = "O",
																Manufacturer = i.FirearmInventory.Manufacturer,
																Model = i.FirearmInventory.Model,
																SerialNumber = i.FirearmInventory.SerialNumber,
																GaugeCaliber = i.FirearmInventory.GaugeCaliber,
																TypeOfAction = i.FirearmInventory.TypeOfAction,
																BarrelLength = i.FirearmInventory.BarrelLength
															}).ToList();

				// Rows are not sorted by date: every inbound row comes before every outbound row.
				// Both lists were already materialized by ToList inside the using block.
				var report = inReport.ToObservableCollection();
				report.AddRange(outReport);

				return report;
			}
		}


		/// <summary>
		/// Unlike the transaction report, endDate is exclusive here, and the date range is applied
		/// to the transaction date while DateSold shows the firearm's DispositionDate.
		/// </summary>
		public System.Collections.ObjectModel.ObservableCollection<FirearmSalesReportUIModel> GetFirearmSalesReport(System.DateTime startDate, System.DateTime endDate)
		{
			using (var context = new TALLARIOEntities())
			{
				// The enum name is turned into a string before the query, so the query compares
				// against a plain captured string value.
				var fflxfer = FirearmTransaction.TranType.FFLXFER.ToString();
				// SoldPrice is filled from the same Price column as Price. The department and item
				// attribute names are read through the product of each inventory item.
				return context.OutboundFirearms
					.Where(of => of.CompanyID == _companyStoreSettings.CompanyId && of.Active)
					.Where(of => of.FirearmTransaction.TransactionDate >= startDate &&
								 of.FirearmTransaction.TransactionDate < endDate)
					.Where(of => of.FirearmTransaction.TransactionType != "RTN2DLR")
					.Where(of => of.FirearmTransaction.TransactionType != fflxfer)
					.Select(x => new FirearmSalesReportUIModel
						{
							DateSold = x.DispositionDate,
							NewUsed = x.FirearmInventory.NewUsed,
							DepartmentAttribute = x.FirearmInventory.Product.DepartmentAttribute.Name,
							Manufacturer = x.FirearmInventory.Manufacturer,
							ManufacturerNo = x.FirearmInventory.ManufacturerNbr,
							ItemAttribute = x.FirearmInventory.Product.ItemAttribute.Name,
							ItemNumber = x.FirearmInventory.Product.ItemNmbr,
							Upc = x.FirearmInventory.Product.ProductUPC,
							Model = x.FirearmInventory.Model,
							SerialNumber = x.FirearmInventory.SerialNumber,
							GaugeCaliber = x.FirearmInventory.GaugeCaliber,
							InvNbr = x.FirearmInventory.InvNbr,
							Cost = x.Cost,
							Price = x.Price,
							SoldPrice = x.Price,
							TransactionNumber = x.TransactionNumber
						})
					.ToObservableCollection();
			}
		}
	}
}
