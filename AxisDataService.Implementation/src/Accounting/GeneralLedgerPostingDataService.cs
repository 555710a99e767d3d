using System;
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
	/// The <see cref="GeneralLedgerPostingDataService"/> class.
	/// </summary>
	[Export(typeof(IGeneralLedgerPostingDataService))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class GeneralLedgerPostingDataService : DataServiceBase, IGeneralLedgerPostingDataService
	{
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
		/// Gets the GL posting by date.
		/// </summary>
		/// <param name="date">The date.</param>
		/// <returns>GL posting by date</returns>
		public GlPosting GetGLPostingByDate(DateTime date)
		{
			var fileInformation = AccountingDataService.GetActiveAccountingFileInformation();
			// Unlike the AP lookup, a missing active file is always an error here, regardless of
			// accounting package.
			if (fileInformation == null)
				throw new DataServiceException("No active accounting file information found.");
			
			// Matches on the exact EntryDate value, time included, and only the first posting
			// item's association decides which file a posting belongs to.
			return DataAccessService.All<GlPosting>()
				.FirstOrDefault(gl => gl.EntryDate == date
					&& gl.GlPostingItems.FirstOrDefault().AccountTypeAssociation.FileInformationId == fileInformation.FileInformationId);
		}
	}
}
