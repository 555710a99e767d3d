/*
 * Refreshes or removes a vendor's catalog. UpdateVendorCatalog looks up the vendor, then reads the
 * vendor's electronic method for the VendorCatalogUpdate interface type and parses FTP settings
 * from it. When a URL is configured, it finds or creates the catalog, downloads the file, and
 * converts the file into CatalogItems with a converter chosen by method name. The base
 * ProcessUpdate then bulk-loads those items. DeleteVendorCatalog uses raw SQL to remove the
 * vendor's detail and catalog rows and to deactivate its ProductVendor cross-references. Both
 * methods run inside ServiceDataAccessHandle.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBusinessService.Interfaces.VendorCatalogServices;
using TALLARIO.DataLayer; 
using AxisCommonModel;
using AxisConstantLibrary;
using AxisDataConversion.Interfaces.VendorCatalog;
using AxisDataService.Interfaces.VendorServices;
using AxisExceptionTypes;
using AxisFTPService.Interfaces;

namespace AxisBusinessService.Implementation.VendorCatalogServices
{	
	[Export(typeof(IVendorCatalogUpdateService))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class VendorCatalogUpdateService : VendorCatalogUpdateServiceBase, IVendorCatalogUpdateService
	{		
		/// <summary>
		/// Set by SetCommunicationSettings and read later by GetCatalogItems to pick the converter.
		/// </summary>
		private ElectronicMethod _electronicMethod;
		private FTPConnectionInformation _connectionInfo;
		private IFTPService _ftpService;
		public bool UpdateVendorCatalog(int vendorId)
		{
			var success = false;
			using (ServiceDataAccessHandle)
			{
				
				GetVendor(vendorId);
				SetCommunicationSettings();
				// With no URL configured, nothing is downloaded or written, and the method returns
				// false.
				if (!string.IsNullOrEmpty(_connectionInfo.URL))
				{
					SetVendorCatalog();
					_ftpService = ServiceLocator.GetInstance<IFTPService>();
					var xmlString = _ftpService.DownloadFile(_connectionInfo, string.Empty);
					// An empty download gives no items, so ProcessUpdate returns false and the
					// update time is not changed.
					var catalogItems = GetCatalogItems(xmlString);
					success =  ProcessUpdate(catalogItems);
				}
			}
			return success;
		}

		public bool DeleteVendorCatalog(int VendorId, int UpdateEmployeeID)
		{
			string MachineName =  System.Environment.MachineName; 

			using (ServiceDataAccessHandle)
			{
				var result = DataServiceUnitOfWork.DataAccessService.GetById<TALLARIO.DataLayer.Vendor>(VendorId);
				// The ids are read from the loaded VendorCatalogs collection when the foreach
				// runs, which is before the catalog rows are deleted.
				var vendorCat = result.VendorCatalogs.Select(cat => cat.VendorCatalogID);

				// Detail rows are deleted one catalog at a time by VendorCatalogID.
				foreach (int vendorCatalogID in vendorCat)
				{
					DataServiceUnitOfWork.DataAccessService.ExecuteSqlCommand("Delete from VendorCatalogDetail where VendorCatalogID = {0}", vendorCatalogID);
					
				}
				//Delete the actual Catalog
				DataServiceUnitOfWork.DataAccessService.ExecuteSqlCommand("Delete from VendorCatalog where VendorID = {0}", VendorId);

                // Do an update to the ProductVendor Cross Reference
                var returnCode = DataServiceUnitOfWork.DataAccessService.ExecuteSqlCommand(@"UPDATE [TALLARIO].[dbo].[ProductVendor] 
                                                                                         SET [Active] = 0, 
                                                                                             [UpdateUserID] = {0},
                                                                                             [UpdateDateTime] = GETDATE(),
                                                                                             [UpdateMachineName] = {1}
                                                                                         WHERE [VendorID] = {2}"
                                                                                         , UpdateEmployeeID
                                                                                         , MachineName
                                                                                         , VendorId);


                DataServiceUnitOfWork.Save(); 

                // Any non-negative count counts as success, so a vendor with no ProductVendor rows
                // still returns true.
                return returnCode > -1; 
			}
		}

		private void SetCommunicationSettings()
		{
			_electronicMethod = DataServiceUnitOfWork.ResolveDataService<IVendorDataService>()
				.GetVendorElectronicMethodByInterfaceType(_vendor, InterfaceType.VendorCatalogUpdate);
			
		// A vendor with no electronic method for catalog updates stops the update with
		// DataServiceException before anything is written.
		if (_electronicMethod == null) throw new AxisExceptionTypes.DataServiceException("electronic method is not set up for vendor");
            _connectionInfo = ElectronicMethodConnectionParser.ParseFTPCommunicationSettings(_electronicMethod.CommunicationSettings); 
		}

		private IEnumerable<CatalogItem> GetCatalogItems(string xmlString)
		{
			// The converter is resolved by the method name of the electronic method, so each
			// method name needs a matching ICatalogConverter export.
			var converter = ServiceLocator.GetInstance<ICatalogConverter>(_electronicMethod.MethodName);
			IEnumerable<CatalogItem> catalogItems = new List<CatalogItem>();

			if(!string.IsNullOrEmpty(xmlString))
				catalogItems = converter.GetCataLogItems(xmlString);
			return catalogItems;
		}
	}
}
