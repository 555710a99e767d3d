using System.Collections.Generic;
using AxisBusinessService.Accounting.Interfaces;
using System.ComponentModel.Composition;
using System.Linq;

using AxisBaseDataService.Implementation;
using AxisBaseDataService.Interfaces;

using TALLARIO.DataLayer;

using AxisDataService.Interfaces.Accounting;


using AxisExceptionTypes;

namespace AxisDataService.Implementation.Accounting
{
	/// <summary>
	/// The <see cref="AccountPayablePostingDataService"/> class.
	/// </summary>
	[Export(typeof(IAccountPayablePostingDataService))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class AccountPayablePostingDataService : DataServiceBase, IAccountPayablePostingDataService
	{
		private static readonly object SyncRoot2 = new object();
		private IAccountingDataService _accountingDataService;
		/// <summary>
		/// Gets the AccountingDataService instance.
		/// </summary>
		/// <value>
		/// The AccountingDataService instance.
		/// </value>
		public IAccountingDataService AccountingDataService
		{
			get
			{
				if (_accountingDataService == null)
				{
					_accountingDataService = ResolveDataService<IAccountingDataService>();
				}

				return _accountingDataService;
			}
		}

		/// <summary>
		/// The cache is per instance, but the lock is static, so every instance shares the same
		/// lock.
		/// </summary>
		private IList<ApPosting> _apPostingsInstance = null;
		private IEnumerable<ApPosting> ApPostringsInstance
		{
			get
			{
				if (_apPostingsInstance == null)
				{
					lock (SyncRoot2)
					{
						if (_apPostingsInstance == null)
						{
							_apPostingsInstance = DataAccessService.All<ApPosting>().ToList();
						}
					}
				}
				return _apPostingsInstance;
			}
		}
		/// <summary>
		/// Gets the AP posting by identifier.
		/// </summary>
		/// <param name="vendorInvoiceID">The vendor invoice identifier.</param>
		/// <param name="salesOrderID">The sales order identifier.</param>
		/// <returns>AP posting by identifier</returns>
		public ApPosting GetAPPostingByID(long? vendorInvoiceID, long? salesOrderID, IAccountingService AccountingService)
		{
			// Reloads every AP posting on each call, replacing the cached list, so results reflect
			// the current table.
			_apPostingsInstance = DataAccessService.All<ApPosting>().ToList();
			
			var fileInformation = AccountingDataService.GetActiveAccountingFileInformation();
    
			// A missing active file is an error only when an accounting package is configured, and
			// with no package the lookup goes on without one.
			if (fileInformation == null && AccountingService.AccountingPackage != AxisConstantLibrary.AccountingPackageType.None)
				throw new DataServiceException("No active accounting file information found.");

			// As written, && binds before ||, so a vendor invoice match passes even with no
			// posting items, and the items check applies only to a sales order match.
			if (!_apPostingsInstance.Any(ap => (vendorInvoiceID != null && ap.VendorInvoiceId == vendorInvoiceID) || (salesOrderID != null && ap.SalesOrderId == salesOrderID) && ap.ApPostingItems.Count > 0))
				return null;

			// With an active file, a posting matches when it has no items, or when its first item's
			// association belongs to that file or has no association.
			if (fileInformation != null && AccountingService.AccountingPackage != AxisConstantLibrary.AccountingPackageType.None)
				return _apPostingsInstance.FirstOrDefault(ap => ((vendorInvoiceID != null && ap.VendorInvoiceId == vendorInvoiceID) || (salesOrderID != null && ap.SalesOrderId == salesOrderID)) && (ap.ApPostingItems.Count == 0 || (ap.ApPostingItems.FirstOrDefault().AccountTypeAssociation != null && ap.ApPostingItems.FirstOrDefault().AccountTypeAssociation.FileInformationId == fileInformation.FileInformationId) || ap.ApPostingItems.FirstOrDefault().AccountTypeAssociation == null));
			else
				return _apPostingsInstance.FirstOrDefault(ap => ((vendorInvoiceID != null && ap.VendorInvoiceId == vendorInvoiceID) || (salesOrderID != null && ap.SalesOrderId == salesOrderID)) && ap.ApPostingItems.FirstOrDefault()?.AccountTypeAssociation == null);
		}
	}
}
