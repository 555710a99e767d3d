/*
 * Finds the active accounting file record for the current store and keeps it on this instance, so
 * later calls on the same instance reuse it without querying again.
 */
using System.ComponentModel.Composition;
using System.Linq;

using AxisBaseDataService.Implementation;
using AxisBaseDataService.Interfaces;

using TALLARIO.DataLayer;

using AxisDataService.Interfaces.Accounting;

namespace AxisDataService.Implementation.Accounting
{
	[Export(typeof(IAccountingDataService))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class AccountingDataService : DataServiceBase, IAccountingDataService
	{
		private static readonly object SyncRoot = new object();
		private FileInformation _fileInformationInstance = null;
		private FileInformation FileInformationInstance
		{
			get
			{
				if (_fileInformationInstance == null)
				{
					lock (SyncRoot)
					{
						int storeId = ApplicationSettingsHelper.GetStoreId();
						// The lock is static and shared by every instance, while the cached value
						// belongs to one instance; this second check skips the query when another
						// thread filled it during the wait.
						if (_fileInformationInstance == null)
						{
						    _fileInformationInstance =
						        DataAccessService.All<FileInformation>()
						            .FirstOrDefault(f => f.Active && f.CompanyStoreId == storeId);
						}
					}
				}
				// When no active record matches the store, null is returned and nothing is cached,
				// so each later call queries again.
				return _fileInformationInstance;
			}
		}
		public FileInformation GetActiveAccountingFileInformation()
		{
			return FileInformationInstance;
		}
	}
}
