/*
 * Holds the steps shared by the catalog update services and the state they pass along: _vendor and
 * _vendorCatalog. Callers must run GetVendor, then SetVendorCatalog, then ProcessUpdate, because
 * each step reads the field the previous one set. ProcessUpdate maps the items to a DataTable and
 * sends it as a table-valued parameter to usp_load_VendorCatalogDetails. It then stamps the
 * catalog's update time.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using AxisBusinessService.Interfaces.VendorCatalogServices;
using TALLARIO.DataLayer;
using AxisCommonModel;
using AxisDataService.Interfaces.VendorServices;
using AxisExceptionTypes;

namespace AxisBusinessService.Implementation.VendorCatalogServices
{	
	public class VendorCatalogUpdateServiceBase : AxisBaseBusinessService.Implementation.BusinessServiceBase
	{
		protected Vendor _vendor;
		protected VendorCatalog _vendorCatalog;
		
		protected void GetVendor(int vendorId)
		{
			 _vendor = DataServiceUnitOfWork.DataAccessService.GetById<Vendor>(vendorId);
			if (_vendor == null) throw new AxisExceptionTypes.DataServiceException("vendor is not available");
		}

		protected void SetVendorCatalog()
		{
			// Only the vendor's first catalog is used.
			_vendorCatalog = _vendor.VendorCatalogs.Select(catalogs => catalogs).FirstOrDefault();

			if (_vendorCatalog == null)
			{
				_vendorCatalog = new VendorCatalog();
				_vendorCatalog.CompanyID = ApplicationSettingsHelper.GetCompanyId();
	            _vendorCatalog.StoreID = ApplicationSettingsHelper.GetStoreId(); 
				_vendorCatalog.Active = true;
				_vendorCatalog.VendorID = _vendor.VendorID;
				// A new catalog starts with an update time ten years before now, and the first
				// successful load replaces it.
				_vendorCatalog.UpdateDateTime = System.DateTime.Now.AddYears(-10);
				DataServiceUnitOfWork.DataAccessService.Add(_vendorCatalog);
				// Saving right away lets the new row get its VendorCatalogID before the mapper and
				// stored procedure read it.
				DataServiceUnitOfWork.Save();
			}
		}

		protected bool ProcessUpdate(IEnumerable<CatalogItem> catalogItems)
		{
			var success = false;
			// An empty sequence leaves the database and update time untouched and returns false.
			if (catalogItems.Count() > 0) 
			{
				var catalogDataTable =  ServiceLocator.GetInstance<IDtoToDataTableMapper>().
					GetDataTableFromDtos(catalogItems, _vendorCatalog.VendorCatalogID);
			
				ExecuteSqlCommand(catalogDataTable);
				SetVendorCatalogUpdateTime();
				success = true;
			}
			return success;
		}
		protected void ExecuteSqlCommand(DataTable catalogDataTable)
		{
			// The whole item batch travels as one structured parameter typed
			// utp_VendorCatalogDetail.
			SqlParameter batch = new SqlParameter("@batch", SqlDbType.Structured);
			batch.Value = catalogDataTable;
			batch.TypeName = "utp_VendorCatalogDetail";
			SqlParameter vendorCatalogId = new SqlParameter("@VendorCatalogID", SqlDbType.Int);
			vendorCatalogId.Value = _vendorCatalog.VendorCatalogID;

			// The procedure call gets a five-minute timeout, and it receives the catalog id along
			// with the batch.
			DataServiceUnitOfWork.DataAccessService.ExecuteSqlCommand
			(System.TimeSpan.FromMinutes(5),
				"exec usp_load_VendorCatalogDetails @batch, @VendorCatalogID", 
				batch, vendorCatalogId);
		}

		protected void SetVendorCatalogUpdateTime()
		{
			// The update time is set to local time, and only after the batch load has returned.
			_vendorCatalog.UpdateDateTime = System.DateTime.Now;
			DataServiceUnitOfWork.DataAccessService.Update(_vendorCatalog);
			DataServiceUnitOfWork.DataAccessService.SaveChanges();
		}

	}
}
