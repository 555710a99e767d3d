/*
 * Loads a vendor catalog from CatalogItem records the caller supplies. It calls the base steps in
 * their required order inside one ServiceDataAccessHandle scope: look up the vendor, find or
 * create its catalog, then bulk-load the items. It returns false for an empty list and throws
 * DataServiceException for an unknown vendor.
 */
using System.Collections.Generic; 
using System.ComponentModel.Composition;
using AxisBusinessService.Interfaces.VendorCatalogServices;
using AxisCommonModel;
using AxisDataService.Interfaces.VendorServices;

namespace AxisBusinessService.Implementation.VendorCatalogServices
{
	[Export(typeof(IExcelVendorCatalogUpdateService))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class ExcelVendorCatalogUpdateService : VendorCatalogUpdateServiceBase, IExcelVendorCatalogUpdateService
	{
		public bool UpdateVendorCatalog(int vendorId, IList<CatalogItem> catalogItems)
		{
			var success = false;
			using (ServiceDataAccessHandle)
			{
				GetVendor(vendorId);
				SetVendorCatalog();
				success = ProcessUpdate(catalogItems);
			}
			return success;
		}
	}
}
