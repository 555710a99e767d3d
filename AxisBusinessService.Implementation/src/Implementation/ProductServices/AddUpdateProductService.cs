/*
 * Imports one product row by UPC, including inactive products. A missing product is created and
 * saved; an existing one has changed model values copied onto it. Serial-UPC status,
 * department/item/manufacturer attributes, ATTR- attributes and tax types are then applied before
 * a final SaveChanges. New products are announced through the data-sync request processor, while
 * existing ones whose department did not change queue a cost or quantity adjustment in PaList.
 * Those adjustments are written only when a caller invokes SaveAdjustments, so one instance can
 * gather them over many AddUpdateProduct calls. Per-product state lives in fields that
 * InitializeProduct resets on each call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using AxisBusinessService.Interfaces.InventoryManagement;
using AxisBusinessService.Interfaces.ProductServices;
using AxisDataService.Interfaces.Product;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Accounting.Interfaces;
using AxisBusinessService.Model.Accounting;
using AxisBusinessService.Model.Product;
using AxisConstantLibrary.Accounting;
using VALSAVEX.Common.Infrastructure.Resources;
using UIModels.DataSync;
using UIRequestProcessorService.Interfaces.DataSync;
using UITranslators.DataSync;
using ProductAttribute = AxisBusinessService.Model.DataModels.ProductAttribute;

namespace AxisBusinessService.Implementation.ProductServices
{
    [Export(typeof(IAddUpdateProductService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AddUpdateProductService : BusinessServiceBase, IAddUpdateProductService
    {
        #region Properties and Member Variables

        /// <summary>
        /// Tax type IDs that should be active on the product after the import. For an existing
        /// product, any other active tax is deactivated.
        /// </summary>
        private IList<int> _taxTypes;
        private Product _product;
        private ProductImportModel _model;
        /// <summary>
        /// Chosen by InitializeProduct. It then steers Add versus Update, tax handling and which
        /// attribute call is used.
        /// </summary>
        private bool _isNewProduct;
        private bool _isBulkOperation;
        /// <summary>
        /// QoH and last cost as stored before the model is applied. AddProductVariance compares the
        /// model against these.
        /// </summary>
        private int _originalQoh;
        private decimal _originalLastCost;
        private int _originalDepartmentId;

        private IProductDataService _productDataService;
        private IProductDataService ProductDataService => _productDataService ?? (_productDataService = ResolveDataService<IProductDataService>());

        private IAddUpdateProductSerialUPCService _addUpdateProductSerialUpcService;
        /// <summary>
        /// Resolved with canSaveChanges false, so serial-UPC changes are left to the save calls in
        /// this import.
        /// </summary>
        private IAddUpdateProductSerialUPCService AddUpdateProductSerialUpcService => _addUpdateProductSerialUpcService ?? (_addUpdateProductSerialUpcService = ResolveBusinessService<IAddUpdateProductSerialUPCService>(canSaveChanges: false));

        private IAddUpdateProductAttributeService _addUpdateProductAttributeService;
        private IAddUpdateProductAttributeService AddUpdateProductAttributeService => _addUpdateProductAttributeService ?? (_addUpdateProductAttributeService = ResolveBusinessService<IAddUpdateProductAttributeService>(canSaveChanges: true));
        #endregion

        #region Methods

        /// <summary>
        /// InitializeProduct runs before the data-access handle is opened, and for a new product it
        /// already adds and saves the row. That way the row exists before the serial-UPC and
        /// attribute requests below use its ProductID.
        /// </summary>
        public void AddUpdateProduct(ProductImportModel model, IList<int> taxTypes, bool isBulkOperation)
        {
            _taxTypes = taxTypes;
            _model = model;
            _isBulkOperation = isBulkOperation;

            InitializeProduct();

            using (ServiceDataAccessHandle)
            {
                if (_isNewProduct)
                {
                    Add();
                }
                else
                {
                    Update();
                }
                
                SaveChanges();
            }
        }

        private void Update()
        {
            SetIsNonSerializedFirearmFlagForExistingProduct();    
            // Captured before the defaults service runs, because AddOrUpdateDepartment may move
            // the product to another department. When that happens, the comparison below skips the
            // variance.
            _originalDepartmentId = _product.DepartmentID;
            var ent = DataServiceUnitOfWork.DataAccessService.DbContext as TALLARIOEntities;
            var defaultsService = ServiceLocator.GetInstance<ISystemAttributeBusinessService>();
            defaultsService.AddOrUpdateDepartment(ent, _product, _model.DepartmentAttribute);
            defaultsService.AddOrUpdateItem(ent, _product, _model.ItemAttribute);
            defaultsService.AddOrUpdateManufacturer(ent, _product, _model.ManufacturerAttribute);

            SetProductAttributesFromAdditionalProperties();

            AddUpdateTaxTypes();

            // _product.LastCost already holds the model's cost here, since SetValuesFromModel ran
            // in InitializeProduct, so a cost change is booked at the new cost.
            if (_originalDepartmentId == _product.DepartmentID)
            {
                AddProductVariance(_product.LastCost);
            }
        }

        private void Add()
        {
            SetIsNonSerializedFirearmFlagForNewProduct();
            var ent = DataServiceUnitOfWork.DataAccessService.DbContext as TALLARIOEntities;
            var defaultsService = ServiceLocator.GetInstance<ISystemAttributeBusinessService>();
            defaultsService.AddOrUpdateDepartment(ent, _product, _model.DepartmentAttribute);
            defaultsService.AddOrUpdateItem(ent, _product, _model.ItemAttribute);
            defaultsService.AddOrUpdateManufacturer(ent, _product, _model.ManufacturerAttribute);

            SetProductAttributesFromAdditionalProperties();

            AddUpdateTaxTypes();
            
            var requestProcessor = ServiceLocator.GetInstance<IProductDataSyncRequestProcessor>();
            // Sent after the attributes are set so the descriptor list carries them. Each
            // descriptor's Attribute and Descriptor are dereferenced in the projection.
            requestProcessor.SendNewProductMessage(_product.ToRequestModel(),
                _product.ProductAttributeDescriptors.Select(x => new ProductAttribute
                {
                    AttributeName = x.Attribute.AttributeName,
                    AttributeValue = x.Descriptor.DescriptorValue
                }).ToList());
        }

        /// <summary>
        /// On an existing kit product nothing from the model is copied.
        /// </summary>
        private void InitializeProduct()
        {
            // Reset on every call because the same instance may import many products in turn.
            _originalQoh = 0;
            _originalLastCost = decimal.Zero;
            _isNewProduct = false;

            _product = ProductDataService.GetProductByUPC(_model.UPC, ignoreActiveFlag: true);

            if (_product != null)
            {
                // Captured before SetValuesFromModel overwrites them.
                _originalQoh = _product.PhysicalQoH;
                _originalLastCost = _product.LastCost;

                if (!_product.IsProductKit)
                {
                    SetValuesFromModel();
                }
            }
            else
            {
                // Set before AddNewProduct so that SetValuesFromModel inside it takes the write
                // path without any field differing.
                _isNewProduct = true;

                _product = AddNewProduct();
            }
        }

        private void AddProductVariance(decimal adjustmentCost)
        {
            var adjustmentType = JournalEntryAdjustmentType.TypeCost;
            var departmentId = _product.DepartmentID;

            // A kit takes nothing from the model, so it has no variance.
            if (_isNewProduct || _product.IsProductKit)
            {
                return;
            }

            // Worked cases with a stored QoH of 10 and cost of 2.00. Model 12 and 3.00 gives a
            // cost adjustment at 3.00. Model 12 and 2.00 gives a quantity adjustment at the old
            // cost 2.00 with counts 10 to 12. Model 10 and 3.00 gives a cost adjustment with both
            // counts at 10. Model 10 and 2.00 records nothing.
            if (_model.QOH != _originalQoh && _model.LastCost != _originalLastCost)
            {
                adjustmentType = JournalEntryAdjustmentType.TypeCost;
            }
            else if (_model.QOH != _originalQoh)
            {
                adjustmentType = JournalEntryAdjustmentType.Quantity;
                adjustmentCost = _originalLastCost;
            }
            else if (_model.LastCost != _originalLastCost)
            {
                adjustmentType = JournalEntryAdjustmentType.TypeCost;
            }
            else
            {
                return;
            }


            var productAdjustment = new ProductAdjustment
            {
                AdjustmentType = adjustmentType,
                ProductID = _product.ProductID,
                Cost = adjustmentCost,
                OldCount = _originalQoh,
                NewCount = _product.PhysicalQoH,
                DepartmentID = departmentId
            };

            // Only queued here; nothing is written until SaveAdjustments runs.
            PaList.Add(productAdjustment);
        }

        public void SaveAdjustments()
        {
            // The list is cleared after sending so a later call does not post the same adjustments
            // again.
            SaveAccountingStockAdjustment(PaList);

            PaList.Clear();
        }

        private List<ProductAdjustment> _paList;

        /// <summary>
        /// Created on first use and kept across AddUpdateProduct calls, so adjustments accumulate
        /// until SaveAdjustments.
        /// </summary>
        private List<ProductAdjustment> PaList =>
            _paList ?? (_paList = new List<ProductAdjustment>());

        private void SaveAccountingStockAdjustment(List<ProductAdjustment> productAdjustment)
        {
            ServiceLocator.GetInstance<IAdjustmentService>()
                .SaveAccountingAdjustmentForProduct(productAdjustment, false);
        }


        private void SetIsNonSerializedFirearmFlagForNewProduct()
        {
            // A new product gets a serial-UPC row only when the flag is set, since there is no
            // existing row to deactivate.
            if (_model.IsSerializedNonFirearm)
            {
                AddUpdateProductSerialUpcService.AddProductSerialUPC(_product.ProductID);
            }
        }

        private void SetIsNonSerializedFirearmFlagForExistingProduct()
        {
            // For an existing product, the serial-UPC service decides whether to add, deactivate
            // or leave the row. IsBulkOperation makes it use its cached map instead of a
            // per-product query.
            var request = new ProductSerialUPCRequest
            {
                ProductId = _product.ProductID,
                IsSerializedNonFireArm = _model.IsSerializedNonFirearm,
                IsBulkOperation = _isBulkOperation
            };

            AddUpdateProductSerialUpcService.AddUpdateProductSerialUPC(request);
        }

        private void SetProductAttributesFromAdditionalProperties()
        {
            // The attribute name is the text between the first and second dash, so ATTR-Color
            // gives Color and ATTR-Barrel-Length gives Barrel. ToList takes a snapshot of the
            // matches before any attribute is set.
            foreach (var kv in _model.AdditionalProperties.Where(a => a.Key.StartsWith("ATTR-")).ToList())
            {
                SetProductAttribute((kv.Key.Split('-')[1]), kv.Value);
            }
        }

        private void AddUpdateTaxTypes()
        {
            // Example for an existing product with active taxes {1, 2} and _taxTypes {2, 3}: type
            // 1 is deactivated here, type 3 is added in the loop, and type 2 stays as it is.
            if (!_isNewProduct)
            {
                InactiveNonApplicableTaxes();
            }

            foreach (var taxTypeId in _taxTypes)
            {
                // A new product has no taxes to check, so every listed type is added. An existing
                // product gets a row only for a type that has no active row.
                if (_isNewProduct || _product.ProductTaxes.FirstOrDefault(tx => tx.Active && tx.TaxTypeID == taxTypeId) == null)
                {
                    var taxConfig = new ProductTax();
                    taxConfig.SetCommonFields();
                    taxConfig.Product = _product;
                    taxConfig.TaxTypeID = taxTypeId;
                    _product.ProductTaxes.Add(taxConfig);
                }
            }
        }

        private void InactiveNonApplicableTaxes()
        {
            // These are the active tax types on the product minus the requested ones. Except also
            // removes repeated IDs, so each type is handled once.
            var nonApplicableTaxes = _product.ProductTaxes.Where(pt => pt.Active).Select(a => a.TaxTypeID).Except(_taxTypes).ToList();

            foreach (var taxTypeId in nonApplicableTaxes)
            {
                // First cannot come up empty, because each ID came from an active tax on the same
                // product. Only the first matching active row is deactivated.
                var tax = _product.ProductTaxes.First(tx => tx.Active && tx.TaxTypeID == taxTypeId);
                tax.Active = false;
                tax.UpdateCommonFields();
            }
        }

        private void SetProductAttribute(string attributeName, string attributeValue)
        {
            var request = new ProductAttributeRequest
            {
                ProductId = _product.ProductID,
                AttributeName = attributeName,
                AttributeValue = attributeValue,
                IsBulkOperation = _isBulkOperation
            };

            // Passes this service's save setting on to the attribute service before each call.
            AddUpdateProductAttributeService.SetSaveChangeFlag(CanSaveChangesFlag);

            // A new product is handed over as the entity itself, while an existing one is
            // addressed by ProductId in the request.
            if (_isNewProduct)
            {
                AddUpdateProductAttributeService.AddProductAttribute(_product, request);
            }
            else
            {
                AddUpdateProductAttributeService.AddUpdateProductAttribute(request);
            }
        }

        private Product AddNewProduct()
        {
            _product = new Product();
            _product.SetCommonFields();
            _product.IsProductKit = false;
            // Copied after SetCommonFields so it takes whatever StoreID that call leaves on the
            // entity.
            _product.OriginatingStoreId = _product.StoreID;
            SetValuesFromModel();
            DataServiceUnitOfWork.DataAccessService.Add(_product);
            // Saved here, before AddUpdateProduct opens its data-access handle, so the new row
            // exists before later steps use _product.ProductID.
            SaveChanges();

            return _product;
        }

        private void SetValuesFromModel()
        {
            // Fields are written only when at least one differs, so an unchanged existing product
            // keeps its update stamp. A new product always takes the write path. A null model cost
            // or QOH counts as zero in this test but leaves the stored value in place below. For
            // example, a stored LastCost of 5 with a null model cost triggers the write yet keeps
            // 5.
            if (_isNewProduct
                || _product.Active != _model.Active
                ||
                _product.AutoOrder != _model.IsAutoOrder
                ||
                _product.IsFirearm != _model.IsFirearm
                ||
                _product.IsStockItem != _model.IsStockItem
                ||
                _product.ProductDescription != _model.ItemDescription
                ||
                _product.ItemNmbr != _model.ItemNumber
                ||
                _product.AverageCost != (_model.AverageCost ?? decimal.Zero)
                ||
                _product.LastCost != (_model.LastCost ?? decimal.Zero)
                ||
                _product.ManufacturerReference != _model.ManufacturerRefNumber
                ||
                _product.MaxLevel != _model.Max
                ||
                _product.MinLevel != _model.Min
                ||
                _product.Price != _model.Price
                ||
                _product.PhysicalQoH != (_model.QOH ?? 0)

                ||
                _product.ShortDescription != _model.ReceiptDescription
                ||
                _product.ExtendedDescription != _model.RegisterLookUpDescription
                ||
                _product.ProductUPC != _model.UPC)
            {
                _product.Active = _model.Active;
                _product.AutoOrder = _model.IsAutoOrder;
                _product.IsFirearm = _model.IsFirearm;
                _product.IsStockItem = _model.IsStockItem;
                _product.ProductDescription = _model.ItemDescription;
                _product.ItemNmbr = _model.ItemNumber;
                _product.AverageCost = _model.AverageCost ?? _product.AverageCost;
                _product.LastCost = _model.LastCost ?? _product.LastCost;
                _product.ManufacturerReference = _model.ManufacturerRefNumber;
                _product.MaxLevel = _model.Max;
                _product.MinLevel = _model.Min;
                _product.Price = _model.Price;
                _product.PhysicalQoH = _model.QOH ?? _product.PhysicalQoH;
                _product.ShortDescription = _model.ReceiptDescription;
                _product.ExtendedDescription = _model.RegisterLookUpDescription;
                _product.ProductUPC = _model.UPC;
                _product.UpdateCommonFields();

                // The web price follows the retail price only for products flagged to do so.
                if (_product.IsWebPriceRetailPrice)
                {
                    _product.WebPrice = _model.Price;
                }
            }
        }
        #endregion
    }
}
