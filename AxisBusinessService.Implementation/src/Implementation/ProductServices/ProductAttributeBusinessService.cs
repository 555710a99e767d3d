using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using FenveNor.Services.Core.Configuration;
using AxisBusinessService.Accounting.Interfaces;
using Microsoft.Practices.ServiceLocation;
using SysInfra = VALSAVEX.Common.Infrastructure;

namespace AxisBusinessService.Implementation.ProductServices
{
    /// <summary>
    /// Exported under its concrete type, so importers must ask for ProductAttributeBusinessService
    /// itself; each import gets a new instance.
    /// </summary>
    [Export(typeof(ProductAttributeBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductAttributeBusinessService
    {
        #region private

        private IAdjustmentService _adjustmentService;
        private readonly ICompanyStoreSettings _companyStoreSettings;

        #endregion

        #region properties

        /// <summary>
        /// Resolved lazily through the service locator on first use and cached for the life of this
        /// instance.
        /// </summary>
        public IAdjustmentService AdjustmentService
        {
            get
            {
                return _adjustmentService ??
                       (_adjustmentService = ServiceLocator.Current.GetInstance<IAdjustmentService>());
            }
        }

        #endregion
        
        #region constructors

        [ImportingConstructor]
        public ProductAttributeBusinessService(ICompanyStoreSettings companyStoreSettings)
        {
            // Company and store come from these settings, and every by-name lookup and descriptor
            // list below is limited to them.
            _companyStoreSettings = companyStoreSettings;
        }

        #endregion

        #region private

        /// <summary>
        /// Gets an attribute by its id.
        /// </summary>
        /// <param name="context">The database context.</param>
        /// <param name="attributeId">The id of the attribute which to retrieve.</param>
        /// <returns>An intance of <see cref="Attribute"/> containing the requested data.</returns>
        public Attribute GetAttribute(TALLARIOEntities context, int attributeId)
        {
            // Lookup by id ignores company and store, unlike the by-name overload.
            return context.Attributes.FirstOrDefault(attr => attr.AttributeID == attributeId);
        }

        /// <summary>
        /// Gets an attribute by its name.
        /// </summary>
        /// <param name="context">The database context.</param>
        /// <param name="attributeName">The name of the attribute which to retrieve.</param>
        /// <returns>An intance of <see cref="Attribute"/> containing the requested data.</returns>
        public Attribute GetAttribute(TALLARIOEntities context, string attributeName)
        {
            // The name is compared as given, but AddAttribute stores new names upper-cased, so a
            // lower-case name can miss an existing row.
            return context.Attributes.FirstOrDefault(attr => attr.AttributeName == attributeName &&
                attr.CompanyID == _companyStoreSettings.CompanyId &&
                attr.StoreID == _companyStoreSettings.StoreId);
        }

        /// <summary>
        /// Adds a new attribute to the database if it does not already exist.
        /// </summary>
        /// <param name="context">The database context.</param>
        /// <param name="attributeName">The name of the attribute to add.</param>
        /// <returns>An instance of <see cref="Attribute"/> containing the attribute data that was inserted.</returns>
        public Attribute AddAttribute(TALLARIOEntities context, string attributeName)
        {
            // Reuses an existing attribute for this company and store instead of adding a
            // duplicate, and reactivates it if it was inactive.
            var attribute = GetAttribute(context, attributeName);
            if (attribute == null)
            {
                // The new entity is only added to the context; nothing is saved here, so the
                // caller must call SaveChanges.
                attribute = new Attribute { AttributeName = attributeName.ToUpper(), Active = true };
                // Common fields are set before Add so the entity enters the context already
                // populated.
                SysInfra.Resources.HelperFunctions.SetCommonFields(attribute);
                context.Attributes.Add(attribute);

                return attribute;
            }
            if (!attribute.Active)
            {
                attribute.Active = true;
            }

            return attribute;
        }

        /// <summary>
        /// Gets a descriptor by its id.
        /// </summary>
        /// <param name="context">the database context.</param>
        /// <param name="descriptorId">the id of the descriptor which to retrieve.</param>
        /// <returns>An intance of <see cref="Descriptor"/> containing the requested data.</returns>
        public Descriptor GetDescriptor(TALLARIOEntities context, int descriptorId)
        {
            // Lookup by id ignores company and store, unlike the by-name overload.
            return context.Descriptors.FirstOrDefault(desc => desc.DescriptorID == descriptorId);
        }

        /// <summary>
        /// Gets a descriptor by its name.
        /// </summary>
        /// <param name="context">the database context.</param>
        /// <param name="descriptorValue">the name of the descriptor which to retrieve.</param>
        /// <returns>An intance of <see cref="Descriptor"/> containing the requested data.</returns>
        public Descriptor GetDescriptor(TALLARIOEntities context, string descriptorValue)
        {
            // Matched on the exact value; AddDescriptor stores new values upper-cased, so
            // mixed-case input may not find an existing row.
            return context.Descriptors.FirstOrDefault(desc => desc.DescriptorValue == descriptorValue &&
                desc.CompanyID == _companyStoreSettings.CompanyId &&
                desc.StoreID == _companyStoreSettings.StoreId);
        }

        /// <summary>
        /// Gets all descriptors used for a given attribute.
        /// </summary>
        /// <param name="context">the database context.</param>
        /// <param name="attributeValue">the attribute for which to get its descriptors.</param>
        /// <returns>A collection of descriptors as strings.</returns>
        public List<string> GetDescriptorsByAttribute(TALLARIOEntities context, string attributeValue)
        {
            // The three built-in attributes read their values from their own tables; any other
            // name reads descriptors linked through active product attribute descriptors.
            switch (attributeValue)
            {
                case AxisConstantLibrary.ProductAttributeName.DEPARTMENT:
                    return
                        context.Departments.Where(x => x.Active).
                            Select(x => x.Name).OrderBy(name => name).ToList();
                case AxisConstantLibrary.ProductAttributeName.ITEM:
                    return
                        context.Items.Where(x => x.Active).
                            Select(x => x.Name).OrderBy(name => name).ToList();
                case AxisConstantLibrary.ProductAttributeName.MANUFACTURER:
                    return
                        context.Manufacturers.Where(x => x.Active).
                            Select(x => x.Name).OrderBy(name => name).ToList();
                default:
                    // The attribute, the link and the descriptor must all be active and belong to
                    // the current store; company is not checked here. Results are sorted by value.
                    return
                        context.Descriptors.Where(
                            x =>
                            x.ProductAttributeDescriptors.Any(
                                y =>
                                y.Attribute.AttributeName == attributeValue && y.Active &&
                                y.Attribute.Active &&
                                y.StoreID == _companyStoreSettings.StoreId &&
                                y.Attribute.StoreID == _companyStoreSettings.StoreId) &&
                            x.Active && x.StoreID == _companyStoreSettings.StoreId).Select(
                                                                                           x =>
                                                                                           x.DescriptorValue).OrderBy
                            (desc => desc).ToList();
            }
        }

        /// <summary>
        /// Adds a new descriptor to the database if it does not exist already.
        /// </summary>
        /// <param name="context">the database context.</param>
        /// <param name="descriptorValue">the name of the descriptor to add.</param>
        /// <returns>An instance of <see cref="Descriptor"/> containing the descriptor that was inserted.</returns>
        public Descriptor AddDescriptor(TALLARIOEntities context, string descriptorValue)
        {
            // An existing descriptor is reused and reactivated rather than added again.
            var descriptor = GetDescriptor(context, descriptorValue);
            if (descriptor == null)
            {
                // Active is not set on a new descriptor, unlike a new attribute; it relies on
                // SetCommonFields or the entity default.
                descriptor = new Descriptor { DescriptorValue = descriptorValue.ToUpper() };
                SysInfra.Resources.HelperFunctions.SetCommonFields(descriptor);

                context.Descriptors.Add(descriptor);

                return descriptor;
            }
            if (!descriptor.Active)
            {
                descriptor.Active = true;
            }

            return descriptor;
        }

        /// <summary>
        /// Gets an active product attribute descriptor.
        /// </summary>
        /// <param name="context">the database context.</param>
        /// <param name="productId">The id of the product to query on.</param>
        /// <param name="attributeId">The id of the attribute to query on.</param>
        /// <returns>An intance of <see cref="ProductAttributeDescriptor"/> containing the requested data.</returns>
        public ProductAttributeDescriptor GetActiveProductAttributeDescriptor(TALLARIOEntities context,
            long productId, int attributeId)
        {
            // Looks only at active rows, so inactive history for the same product and attribute
            // pair is ignored.
            return context.ProductAttributeDescriptors.FirstOrDefault(pad => pad.ProductID == productId &&
            pad.AttributeID == attributeId && pad.Active);
        }

        /// <summary>
        /// Adds a new product attribute descriptor to the database if it does not exist.
        /// </summary>
        /// <param name="context">the database context.</param>
        /// <param name="productId">The id of the product.</param>
        /// <param name="attribute">The attribute to add.</param>
        /// <param name="descriptor">The descriptor to add.</param>
        /// <returns>An instance of <see cref="ProductAttributeDescriptor"/> containing the product attribute descriptor
        /// that was inserted.</returns>
        public ProductAttributeDescriptor AddProductAttributeDescriptor(TALLARIOEntities context,
            long productId, Attribute attribute, Descriptor descriptor)
        {
            // make sure that there is only one active ProductAttributeDescriptor per productId/attributeId pair
            var productAttributeDescriptor = GetActiveProductAttributeDescriptor(context, productId, attribute.AttributeID);
            // The old row is deactivated, not deleted, keeping history; both changes are saved
            // only when the caller saves the context.
            if (productAttributeDescriptor != null)
            {
                productAttributeDescriptor.Active = false;
            }

            // Navigation properties are set instead of ids, so an attribute or descriptor that was
            // just added and has no key yet is still linked correctly.
            productAttributeDescriptor = new ProductAttributeDescriptor
                              {
                                  ProductID = productId,
                                  Attribute = attribute,
                                  Descriptor = descriptor
                              };
            SysInfra.Resources.HelperFunctions.SetCommonFields(productAttributeDescriptor);
            context.ProductAttributeDescriptors.Add(productAttributeDescriptor);

            return productAttributeDescriptor;
        }

        #endregion
    }
}
