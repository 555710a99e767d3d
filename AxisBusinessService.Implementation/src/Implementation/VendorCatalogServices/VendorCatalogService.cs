/*
 * Reads a vendor's catalog: the cost or detail for a UPC, the list of active details as models,
 * and the last update time. Every public method first calls GetVendor, which stores the vendor in
 * _vendor. It then stores the vendor's first catalog in _vendorCatalog, and later steps, such as
 * GenerateModelList, read these fields. Only the first entry of Vendor.VendorCatalogs is ever
 * used. Only GetVendorCatalogDetails wraps its work in ServiceDataAccessHandle.
 */
using System.Collections.Generic; 
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using AxisDataService.Interfaces.Product;
using AxisDataService.Interfaces.VendorServices;
using AxisBusinessService.Interfaces.VendorCatalogServices;
using TALLARIO.DataLayer;
using AxisBusinessService.Model.VendorCatalogModel; 
using AxisExceptionTypes;
using Vendor = TALLARIO.DataLayer.Vendor;

namespace AxisBusinessService.Implementation.VendorCatalogServices
{
	[Export(typeof(IVendorCatalogService))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class VendorCatalogService : AxisBaseBusinessService.Implementation.BusinessServiceBase, IVendorCatalogService
	{
		/// <summary>
		/// Shared between calls on one instance and overwritten by each public method.
		/// </summary>
		private Vendor _vendor;
		private VendorCatalog _vendorCatalog;

		public decimal GetVendorCatalogCost(int vendorId, string UPC)
		{
			var catalogDetail = GetVendorCatalogDetail(vendorId, UPC);
			// Gives 0 when there is no catalog, no detail with that UPC, or a null Cost.
			return catalogDetail!=null?
				catalogDetail.Cost.GetValueOrDefault():0;
		}

		public VendorCatalogDetail GetVendorCatalogDetail(int vendorId, string UPC)
		{
			GetVendor(vendorId);
			// Select(catalogs => catalogs) returns each element unchanged, so this takes the first
			// catalog, or null if there is none.
			_vendorCatalog =  _vendor.VendorCatalogs.Select(catalogs => catalogs).FirstOrDefault();
			if (_vendorCatalog != null)
			{
				return DataServiceUnitOfWork.DataAccessService.All<VendorCatalogDetail>().
					FirstOrDefault(vcd => vcd.VendorCatalogID == _vendorCatalog.VendorCatalogID && vcd.UPC == UPC);
			}
			else
			{
				return null;
			}
		}

		
		public IEnumerable<VendorCatalogDetailModel> GetVendorCatalogDetails(int vendorId)
		{
			using (ServiceDataAccessHandle)
			{
				GetVendor(vendorId);
				_vendorCatalog =  _vendor.VendorCatalogs.Select(catalogs => catalogs).FirstOrDefault();
				// If the navigation collection is empty, the catalog is looked up directly by
				// VendorID.
				if(_vendorCatalog==null)
				{
					_vendorCatalog = DataServiceUnitOfWork.DataAccessService.All<VendorCatalog>().
						FirstOrDefault(vc => vc.VendorID == vendorId);
				}
				IEnumerable<VendorCatalogDetail> activeVendorCatalogDetails = new List<VendorCatalogDetail>();
				if (_vendorCatalog != null)
				{
					// Only active details are read. AsNoTracking().ToList() loads them untracked
					// while the access handle is still open.
					activeVendorCatalogDetails =
						DataServiceUnitOfWork.DataAccessService.All<VendorCatalogDetail>().
							Where(d => d.Active == true && d.VendorCatalogID == _vendorCatalog.VendorCatalogID)
							.AsNoTracking().ToList();
				}
				// With no catalog, the empty list gives an empty result.
				return GenerateModelList(activeVendorCatalogDetails);
			}
		}

		private IEnumerable<VendorCatalogDetailModel> GenerateModelList(IEnumerable<VendorCatalogDetail> activeVendorCatalogDetails)
		{
			// The cross-reference list is fetched once for _vendor and scanned for each detail.
			var productVendorList = DataServiceUnitOfWork.ResolveDataService<IProductVendorDataService>().
			                        GetProductVendorCrossReferenceListByVendor(_vendor.VendorID, false);
			// The Select is deferred, so each model is built only when the caller enumerates the
			// result.
			return activeVendorCatalogDetails.Select(detail => 
				new VendorCatalogDetailModel
			{
				VendorCatalogDetailID = detail.VendorCatalogDetailID,
				Class = detail.Class,
				Cost = detail.Cost,
				ManufacturerName = detail.ManufacturerName,
				ShortDescription = detail.ShortDescription,
				SuggestedRetailPrice = detail.SuggestedRetailPrice,
				UPC = detail.UPC,
				VendorPartNumber = detail.VendorPartNumber,
				UnitOfMeasure = detail.UnitOfMeasure,
				ManufacturerPartNumber = detail.ManufacturerPartNumber,
				UPCCheck = detail.UPCCheck,
				CatalogPage = detail.CatalogPage,
				PackageQuantity = detail.PackageQuantity,
				Weight = detail.Weight,
				Size = detail.Size,
				Color = detail.Color,
				HasCrossReference = productVendorList.FirstOrDefault(pv => pv.VendorPartNumber == detail.VendorPartNumber) != null,
				HasUPC = !string.IsNullOrEmpty(detail.UPC)
			});
		}

		public string GetVendorCatalogLastUpdateTime(int vendorId)
		{
			var result = string.Empty;
			GetVendor(vendorId);
			_vendorCatalog = _vendor.VendorCatalogs.Select(catalogs => catalogs).FirstOrDefault();

			if (_vendorCatalog == null)
				return string.Empty;
			// The stored time is formatted with its default ToString. An empty string means the
			// vendor has no catalog.
			result = _vendorCatalog.UpdateDateTime.ToString();

			return result;
		}

		private void GetVendor(int vendorId)
		{
			 _vendor = DataServiceUnitOfWork.DataAccessService.GetById<Vendor>(vendorId);
			// An unknown vendor id stops every public method here with DataServiceException.
			if (_vendor == null) throw new AxisExceptionTypes.DataServiceException("vendor is not available");
		}
	}
}
