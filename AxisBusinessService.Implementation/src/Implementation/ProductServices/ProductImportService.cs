/*
 * Imports a batch of product models inside one new transaction with a ten-minute timeout, passing
 * each model and the request's tax types to the add/update product service. Before the loop, the
 * code turns off pre-save operations, change detection and validation, and tells the product
 * service not to save after each product. After the loop, it restores those settings, has the
 * product service save its adjustments, and then saves once. If anything throws, Complete is
 * skipped and the transaction rolls back.
 */
using System.ComponentModel.Composition;
using System.Transactions;
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Model.Product;

namespace AxisBusinessService.Implementation.ProductServices
{
    [Export(typeof(IProductImportService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductImportService : BusinessServiceBase, IProductImportService
    {
        /// <summary>
        /// The request is stored at the start of each import so that ImportProduct can read its
        /// TaxTypes.
        /// </summary>
        private ProductImportRequest _request;
        private IAddUpdateProductService _addUpdateProductService;

        /// <summary>
        /// The service is resolved on first use and then cached for the life of this instance.
        /// </summary>
        private IAddUpdateProductService AddUpdateProductService
            => _addUpdateProductService ?? (_addUpdateProductService = ResolveBusinessService<IAddUpdateProductService>(false));

        public void ImportProducts(ProductImportRequest request)
        {
            _request = request;

            // RequiresNew gives this import its own transaction instead of joining one the caller
            // may have open.
            using (var txScope = new TransactionScope(TransactionScopeOption.RequiresNew, new System.TimeSpan(0, 10, 0)))
            {
                using (ServiceDataAccessHandle)
                {
                    try
                    {
                        ApplicationSettingsHelper.ExecutePreSaveOperations = false;
                        DataServiceUnitOfWork.Configuration.AutoDetectChangesEnabled = false;
                        DataServiceUnitOfWork.Configuration.ValidateOnSaveEnabled = false;
                        AddUpdateProductService.SetSaveChangeFlag(false);

                        foreach (var dataModel in request.ProductImportList)
                        {
                            ImportProduct(dataModel);
                        }

                        // These settings are restored only on the success path; when an exception
                        // is thrown, only ExecutePreSaveOperations is reset, in the finally block.
                        DataServiceUnitOfWork.Configuration.AutoDetectChangesEnabled = true;
                        DataServiceUnitOfWork.Configuration.ValidateOnSaveEnabled = true;
                        AddUpdateProductService.SetSaveChangeFlag(true);
                        AddUpdateProductService.SaveAdjustments();

                        SaveChanges();
                    }
                    finally
                    {
                        ApplicationSettingsHelper.ExecutePreSaveOperations = true;
                    }
                }

                // This line is reached only when saving succeeded; if it is not reached, disposing
                // the scope rolls the transaction back.
                txScope.Complete();
            }
        }

        private void ImportProduct(ProductImportModel model)
        {
            AddUpdateProductService.AddUpdateProduct(model, _request.TaxTypes, true);
        }
    }
}
