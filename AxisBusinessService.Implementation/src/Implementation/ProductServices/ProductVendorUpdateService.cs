/*
 * Rebuilds the product-to-vendor links for one vendor, and saves single product-vendor records.
 * UpdateProductVendor loads the vendor and takes its first catalog. It joins that catalog's active
 * detail rows to the active products of the configured company and store by UPC, turns each match
 * into a ProductVendor entity, maps the list to a DataTable and passes it to a stored procedure as
 * a table-valued parameter. The vendor and the company and store IDs are held in fields that are
 * set at the start of the call and read by the later steps. SaveProductVendor either updates an
 * existing record or adds a new active one, then saves.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Model.DataModels;
using AxisCommonModel;
using VALSAVEX.Common.Infrastructure.Resources;

namespace AxisBusinessService.Implementation.ProductServices
{
    /// <summary>
    /// The NonShared creation policy gives each importer its own MEF instance, so the per-call
    /// fields below are not shared between importers.
    /// </summary>
    [Export(typeof (IProductVendorUpdateService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductVendorUpdateService : BusinessServiceBase, IProductVendorUpdateService
    {
        #region Private Fields

        //used retrive default vendor from database
        private Vendor _vendor;
        //used retrive default vendorcatalog for that vendor.
        private VendorCatalog _vendorCatalog;
        //used to retrive default companyid from store settings table.
        private int _companyID;
        //used to retrive defaukt storeid from store settings table.
        private int _storeID;

        #endregion

        #region IProductVendorUpdateService Implementation

        /// <summary>
        /// Updates the product vendor.
        /// </summary>
        /// <param name="vendorId">The vendor identifier.</param>
        public void UpdateProductVendor(int vendorId)
        {
            _companyID = ApplicationSettingsHelper.GetCompanyId();
            _storeID = ApplicationSettingsHelper.GetStoreId();
            using (ServiceDataAccessHandle)
            {
                // This must run first: it sets _vendor, which the projection in
                // GetVendorProductDtos reads for VendorID, and it throws when the vendor ID is
                // unknown.
                GetVendor(vendorId);

                // Only the vendor's first catalog is used; the Select is an identity projection. A
                // vendor with no catalogs leaves _vendorCatalog null, and the call then ends
                // without any further database work.
                _vendorCatalog = _vendor.VendorCatalogs.Select(catalogs => catalogs).FirstOrDefault();

                if (_vendorCatalog != null)
                {
                    // These queries are only composed here; they run when GetProductVendorEntities
                    // enumerates the joined result.
                    var activeVendorCatalogDetails = DataServiceUnitOfWork.DataAccessService.All<VendorCatalogDetail>()
                        .Where(d => d.Active == true && d.VendorCatalogID == _vendorCatalog.VendorCatalogID);
                    var products = DataServiceUnitOfWork.DataAccessService.All<Product>()
                        .Where(p => p.Active == true && p.CompanyID == _companyID && p.StoreID == _storeID);
                    var productVendorDtos = GetVendorProductDtos(activeVendorCatalogDetails, products);
                    var productVendorEntities = GetProductVendorEntities(productVendorDtos);
                    var productVendorsDataTable =
                        ServiceLocator.GetInstance<IProductVendorToDataTableMapper>()
                            .GetDataTableFromDtos(productVendorEntities);
                    ExecuteSqlCommand(productVendorsDataTable);
                }
            }
        }

        private void GetVendor(int vendorId)
        {
            _vendor = DataServiceUnitOfWork.DataAccessService.GetById<Vendor>(vendorId);
            if (_vendor == null)
            {
                throw new AxisExceptionTypes.DataServiceException("vendor is not available");
            }
        }

        //Used to get the list of product catalog detail entities
        IEnumerable<ProductVendorDTO> GetVendorProductDtos(IQueryable<VendorCatalogDetail> activeVendorCatalogDetails, IQueryable<Product> products) =>

            from d in activeVendorCatalogDetails

            join p in products
            on d.UPC equals p.ProductUPC

            where d.UPC != null
            && d.UPC != string.Empty
            && p.ProductUPC != null
            && p.ProductUPC != string.Empty

            select new ProductVendorDTO
            {
                // Rows pair on equal UPC, and null or empty UPCs on either side are excluded, so
                // blank codes never match each other. Package quantity and units below 1 are
                // raised to 1: for example, 0 becomes 1 while 6 stays 6. Active is taken from the
                // catalog detail, which the caller has already limited to active rows.
                CompanyID = p.CompanyID,
                StoreID = p.StoreID,
                ProductID = p.ProductID,
                VendorID = _vendor.VendorID,
                ProductUPC = p.ProductUPC,
                UpdateUserID = p.UpdateUserID,
                UpdateDateTime = p.UpdateDateTime,
                UpdateMachineName = p.UpdateMachineName,
                Active = d.Active,
                VendorPartNumber = d.VendorPartNumber,
                PackageQuantity = d.PackageQuantity < 1 ? 1 : d.PackageQuantity,
                PackageUnits = d.PackageUnits < 1 ? 1 : d.PackageUnits,
                LastCost = p.LastCost
            };

        //This method is used to get list of product vendor entity.
        private IEnumerable<ProductVendor> GetProductVendorEntities(IEnumerable<ProductVendorDTO> productVendorDtos)
        {
            var productVendorEntities = new List<ProductVendor>();

            // Enumerating here executes the deferred join. Each match yields one ProductVendor
            // built from the DTO fields, with UpdateUserID cast to long.
            foreach (var productVendorDTO in productVendorDtos)
            {
                var productVendor = new ProductVendor
                {
                    CompanyID = productVendorDTO.CompanyID,
                    StoreID = productVendorDTO.StoreID,
                    ProductID = productVendorDTO.ProductID,
                    VendorID = productVendorDTO.VendorID,
                    UpdateUserID = (long)productVendorDTO.UpdateUserID,
                    UpdateDateTime = productVendorDTO.UpdateDateTime,
                    UpdateMachineName = productVendorDTO.UpdateMachineName,
                    Active = productVendorDTO.Active,
                    VendorPartNumber = productVendorDTO.VendorPartNumber,
                    PackageQuantity = productVendorDTO.PackageQuantity,
                    PackageUnits = productVendorDTO.PackageUnits,
                    LastCost = productVendorDTO.LastCost
                };
                productVendorEntities.Add(productVendor);
            }
            return productVendorEntities;
        }

        //Used to execute stored procudure.
        private void ExecuteSqlCommand(DataTable productVendorsDataTable)
        {
            // Structured with a TypeName sends the DataTable as a table-valued parameter, so its
            // columns must line up with the utp_ProductVendor table type that the procedure
            // accepts.
            var parameter = new System.Data.SqlClient.SqlParameter("@batch", SqlDbType.Structured)
            {
                Value = productVendorsDataTable,
                TypeName = "utp_ProductVendor"
            };

            DataServiceUnitOfWork.DataAccessService.ExecuteSqlCommand("exec usp_load_ProductVendor @batch", parameter);
        }

        /// <summary>
        /// Saves the product vendor.
        /// </summary>
        /// <param name="productVendor">The product vendor.</param>
        /// <returns>productvendorid</returns>
        public long SaveProductVendor(ProductVendorModel productVendor)
        {
            using (ServiceDataAccessHandle)
            {
                ProductVendor productVendorEntity = null;
                // IsUpdate picks the branch: an existing row is loaded by Id and overwritten from
                // the model, otherwise a new entity is built from the model and added.
                if (productVendor.IsUpdate)
                {
                    //updating vendor
                    productVendorEntity = DataServiceUnitOfWork.DataAccessService.GetById<ProductVendor>(productVendor.Id);
                    productVendorEntity.UpdateEntity(productVendor);

                }
                else
                {
                    productVendorEntity = ProductVendor.ConvertToEntity(productVendor);
                    productVendorEntity.Active = true;//always new vendor/storevendor record should become active.
                    DataServiceUnitOfWork.DataAccessService.Add(productVendorEntity);
                }

                // This runs for both branches once the entity is in place, and it is told whether
                // the save is an update.
                HelperFunctions.SetCommonFields(productVendorEntity, productVendor.IsUpdate);

                SaveChanges();

                // The ID is read after SaveChanges, so a newly added record returns the value it
                // holds once saving has completed.
                return productVendorEntity.ProductVendorID;
            }
        }

         #endregion IProductVendorUpdateService Implementation
    }
}
