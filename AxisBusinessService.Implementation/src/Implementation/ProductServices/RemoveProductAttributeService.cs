/*
 * Deletes one named attribute from a product: it looks up the attribute's descriptor through the
 * product attribute data service and removes it only when one is found.
 */
using System.ComponentModel.Composition;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.ProductServices;
using AxisDataService.Interfaces.Product;

namespace AxisBusinessService.Implementation.ProductServices
{
    /// <summary>
    /// Product / Store level generic attributes
    /// </summary>
    
    [Export(typeof (IRemoveProductAttributeService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class RemoveProductAttributeService: BusinessServiceBase, IRemoveProductAttributeService
    {
        #region Public Implementation

        /// <summary>
        /// Removes product attribute data
        /// </summary>
        /// <param name="productId">The product id.</param>
        /// <param name="attributeName">Name of the attribute.</param>
        public void RemoveProductAttribute(long productId, string attributeName)
        {
            using (ServiceDataAccessHandle)
            {
                var attributeDescriptor = ResolveDataService<IProductAttributeDataService>().GetProductAttributeDescriptor(productId, attributeName);

                // A null descriptor means the product has no such attribute; the call then returns
                // quietly, with no delete, no save and no exception.
                if (attributeDescriptor != null)
                {
                    DataServiceUnitOfWork.DataAccessService.Delete(attributeDescriptor);
                    // Changes are saved only after a delete, so a missing attribute commits
                    // nothing.
                    SaveChanges();
                }
            }
        }

        #endregion
    }
}
