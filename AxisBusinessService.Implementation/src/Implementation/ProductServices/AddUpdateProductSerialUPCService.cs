/*
 * Keeps a product's serial-UPC record in step with an is-serialized-non-firearm flag, either by
 * adding an active SerialUPC row or by marking the existing row inactive.
 * AddUpdateProductSerialUPC stores its request in a field, and GetExistingSerialUpc then finds the
 * current row one of two ways: from a map loaded once per instance for bulk work, or by a
 * per-product query otherwise. AddProductSerialUPC skips the lookup and always adds a row. Both
 * public methods work inside ServiceDataAccessHandle and call SaveChanges after their change.
 */
using System.ComponentModel.Composition;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using AxisBusinessService.Interfaces.ProductServices;
using AxisDataService.Interfaces.Product;
using System.Collections.Generic;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Model.Product;

namespace AxisBusinessService.Implementation.ProductServices
{
    [Export(typeof(IAddUpdateProductSerialUPCService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AddUpdateProductSerialUPCService : BusinessServiceBase, IAddUpdateProductSerialUPCService
    {
        #region Properties and Member Variables

        /// <summary>
        /// Set at the start of AddUpdateProductSerialUPC. GetExistingSerialUpc reads it, so it may
        /// only be called after that assignment.
        /// </summary>
        private ProductSerialUPCRequest _request;

        private IDictionary<long, SerialUPC> _productSerialUpcMap;
        public IDictionary<long, SerialUPC> ProductSerialUPCMap
        {
            // Loaded on first read and then reused for every later bulk lookup on this instance,
            // so one query serves a whole batch of products. The setter lets a caller supply or
            // reset the map.
            get { return _productSerialUpcMap ?? (_productSerialUpcMap = ResolveDataService<IProductDataService>().GetProductSerialUPCMap()); }
            set { _productSerialUpcMap = value; }
        }
        #endregion

        public void AddProductSerialUPC(long productId)
        {
            using (ServiceDataAccessHandle)
            {
                AddNewSerialUpc(productId);
                SaveChanges();
            }
        }

        public void AddUpdateProductSerialUPC(ProductSerialUPCRequest request)
        {
            _request = request;

            using (ServiceDataAccessHandle)
            {
                // There are four cases. No row with the flag set adds a row, and an existing row
                // with the flag clear is deactivated. The other two combinations change nothing
                // and save nothing.
                var existingSerialUpc = GetExistingSerialUpc();
                

                // adding item to serial upc
                if (existingSerialUpc == null && _request.IsSerializedNonFireArm)
                {
                    AddNewSerialUpc(_request.ProductId);
                    SaveChanges();
                    return;
                }

                // removing item from serial upc
                if (existingSerialUpc != null && !_request.IsSerializedNonFireArm)
                {
                    // The row is kept and only deactivated rather than removed.
                    existingSerialUpc.Active = false;
                    existingSerialUpc.UpdateCommonFields();
                    SaveChanges();
                }
            }
        }

        private SerialUPC GetExistingSerialUpc()
        {
            SerialUPC serialUpc;

            if (_request.IsBulkOperation)
            {
                ProductSerialUPCMap.TryGetValue(_request.ProductId, out serialUpc);
            }
            else
            {
                 serialUpc = ResolveDataService<IProductDataService>().GetProductSerialUPC(_request.ProductId);
            }

            return serialUpc;
        }

        private void AddNewSerialUpc(long productId)
        {
            var serialUpc = new SerialUPC
            {
                ProductID = productId,
                Active = true,
            };
            serialUpc.SetCommonFields();

            DataServiceUnitOfWork.DataAccessService.Add(serialUpc);
        }
    }
}
