/*
 * Finds the current FFL for the company and store given by the inherited CompanyId and StoreId:
 * among active rows, the one with the latest DateActive. Each method opens and disposes its own
 * context.
 */
using System.ComponentModel.Composition;
using System.Linq;
using FenveNor.Services.Core.Configuration;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.Firearms;
using AxisDataService.Interfaces.FirearmServices;

namespace AxisDataService.Implementation.FirearmServices
{
	[Export(typeof(IFFLDataService))]
	[PartCreationPolicy(CreationPolicy.NonShared)]

	public class FFLDataService : DataServiceBase, IFFLDataService
	{
		public int GetCurrentFFLID()
		{
			using (var context = new TALLARIOEntities())
			{
				// Returns 0 when no active FFL matches, because FirstOrDefault over the int
				// projection yields the default.
				return context.FFLs
					.Where(f => f.CompanyID == CompanyId && f.StoreID == StoreId && f.Active)
					.OrderByDescending(f => f.DateActive).Select(f => f.FFLID).FirstOrDefault();

			}
		}

		public FFL GetCurrentFFL()
		{
			using (var context = new TALLARIOEntities())
			{
				// Returns null when no active FFL matches.
				return context.FFLs
					.Where(ffl => ffl.CompanyID == CompanyId && ffl.StoreID == StoreId && ffl.Active)
					.OrderByDescending(ffl => ffl.DateActive).FirstOrDefault();
			}
		}
	}
}
