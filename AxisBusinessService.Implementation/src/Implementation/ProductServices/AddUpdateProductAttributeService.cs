/*
 * Records one attribute-and-value pair against a product, either by adding a new link or by
 * changing an existing one. Each public entry point stores its request in _request, opens
 * ServiceDataAccessHandle, and calls SaveChanges once. The private helpers read _request instead
 * of taking parameters, so it must be set first. Attributes and descriptors are found either
 * through in-memory maps (bulk) or through one data-service query per lookup (non-bulk). New ones
 * are added to the same unit of work as the link.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using AxisDataService.Interfaces.Product;
using System;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using AxisBusinessService.Interfaces.ProductServices;
using VALSAVEX.Common.Infrastructure.Resources;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Model.Product;

namespace AxisBusinessService.Implementation.ProductServices
{
    /// <summary>
    /// Links a product to an attribute name and descriptor value, creating shared Attribute and
    /// Descriptor rows on first use. Names and values are stored upper-cased.
    /// </summary>
    [Export(typeof(IAddUpdateProductAttributeService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AddUpdateProductAttributeService : BusinessServiceBase, IAddUpdateProductAttributeService
    {
        #region Properties and Member Variables
        /// <summary>
        /// Overwritten by every public entry point. The private helpers depend on it, so they must
        /// not run before an entry point sets it.
        /// </summary>
        private ProductAttributeRequest _request;

        protected Product CurrentProduct { get; set; }
       
        /// <summary>
        /// Cache used in bulk runs; it holds newly created descriptors too, so one run does not
        /// create the same value twice.
        /// </summary>
        public IDictionary<string, Descriptor> Descriptors
        {
            get
            {
                if (_descriptors == null)
                {
                    // Loaded once on first read and kept for the life of the instance. Only the
                    // bulk branches read this property, so non-bulk calls never trigger the load.
                    _descriptors = ResolveDataService<IProductAttributeDataService>().GetDescriptorValueDescriptorMap();
                }

                return _descriptors;
            }
            set { _descriptors = value; }
        }

        public IDictionary<string, global::TALLARIO.DataLayer.Attribute> Attributes
        {
            get
            {
                // Loads the same way as Descriptors, on first read. The map is keyed by
                // upper-cased attribute name.
                return _attributes ?? (_attributes = ResolveDataService<IProductAttributeDataService>().GetAttributeNameAttributeMap());
            }
            set { _attributes = value; }
        }
        #endregion

        public void AddUpdateProductAttribute(ProductAttributeRequest request)
        {
            _request = request;

            using (ServiceDataAccessHandle)
            {
                // The attribute name is passed as given here, not upper-cased.
                var existingProductAttribute = ResolveDataService<IProductAttributeDataService>()
                        .GetProductAttributeDescriptor(request.ProductId, request.AttributeName);

                // Add New Attribute to product.
                if (existingProductAttribute == null)
                {
                    // A new link with a blank value adds nothing, but SaveChanges still runs.
                    AddProductAttributeDescriptor();
                    SaveChanges();
                    return;
                }

                // A blank value deactivates the link; any other new value moves it to the matching
                // descriptor, created if missing.
                if (existingProductAttribute.Descriptor.DescriptorValue != request.AttributeValue)
                {
                    // String != is ordinal, so a value that differs only in case from the stored
                    // upper-cased text also takes this branch.
                    if (string.IsNullOrWhiteSpace(request.AttributeValue))
                    {
                        existingProductAttribute.Active = false;
                    }
                    else
                    {
                        existingProductAttribute.Descriptor = GetDescriptor();
                        // Copied from the navigation property so the foreign key and the entity
                        // point to the same descriptor.
                        existingProductAttribute.DescriptorID = existingProductAttribute.Descriptor.DescriptorID;
                    }
                    existingProductAttribute.UpdateCommonFields();
                    // Saving happens only when the value changed. An identical value leaves the
                    // scope without a save.
                    SaveChanges();
                }
            }
        }

        private void AddProductAttributeDescriptor()
        {
            // A blank value adds no attribute.
            if (string.IsNullOrWhiteSpace(_request.AttributeValue))
            {
                return;
            }
            // The attribute is resolved before the descriptor. Either may add a new entity, and
            // both are saved by the caller's SaveChanges.
            var attribute = GetAttribute();
            var descriptor = GetDescriptor();

            var productAttribute = new ProductAttributeDescriptor();
            productAttribute.SetCommonFields();
            productAttribute.Attribute = attribute;
            productAttribute.Descriptor = descriptor;
            productAttribute.ProductID = _request.ProductId;
            // CurrentProduct is set only through the overload that takes a product; otherwise only
            // the ID is linked.
            productAttribute.Product = CurrentProduct;

            DataServiceUnitOfWork.DataAccessService.Add(productAttribute);
        }

        private global::TALLARIO.DataLayer.Attribute GetAttribute()
        {
            var attribute = GetExistingAttribute();

            if (attribute == null)
            {
                attribute = new TALLARIO.DataLayer.Attribute();
                attribute.SetCommonFields();
                attribute.AttributeName = _request.AttributeName.ToUpper();
                if (_request.IsBulkOperation)
                {
                    // Added to the cache before saving so later rows in the same run reuse this
                    // unsaved attribute.
                    Attributes.Add(attribute.AttributeName, attribute);
                }
                DataServiceUnitOfWork.DataAccessService.Add(attribute);
            }

            return attribute;
        }

        private Descriptor GetDescriptor()
        {
            var descriptor = GetExistingDescriptor();

            if (descriptor == null)
            {
                descriptor = new Descriptor();
                descriptor.SetCommonFields();
                // ToUpper does not trim, so " blue" is stored as " BLUE". The value is never blank
                // here, because both callers return or branch away on blank input before calling
                // this.
                descriptor.DescriptorValue = _request.AttributeValue.ToUpper();
                if (_request.IsBulkOperation)
                {
                    // Keyed by the upper-cased value, matching the bulk lookup in
                    // GetExistingDescriptor, so a later row with "blue" finds this entry.
                    Descriptors.Add(descriptor.DescriptorValue, descriptor);
                }
                DataServiceUnitOfWork.DataAccessService.Add(descriptor);
            }

            return descriptor;
        }

        private global::TALLARIO.DataLayer.Attribute GetExistingAttribute()
        {
            global::TALLARIO.DataLayer.Attribute attribute =null;
            if (_request.IsBulkOperation)
            {
                // Cache keys are upper-cased, while the non-bulk lookup passes the name as given.
                Attributes.TryGetValue(_request.AttributeName.ToUpper(), out attribute);
            }
            else
            {
                // Queries the data service on every call, with no caching between rows.
                attribute = ResolveDataService<IProductAttributeDataService>().GetAttributeByName(_request.AttributeName);
            }

            return attribute;
        }

        private Descriptor GetExistingDescriptor()
        {
            Descriptor descriptor = null;
            if (_request.IsBulkOperation)
            {
                Descriptors.TryGetValue(_request.AttributeValue.ToUpper(), out descriptor);
            }
            else
            {
                // Passes the raw value, like the attribute lookup, while the bulk branch
                // upper-cases it.
                descriptor = ResolveDataService<IProductAttributeDataService>().GetDescriptorByValue(_request.AttributeValue);
            }

            return descriptor;
        }

        public void AddProductAttribute(ProductAttributeRequest request)
        {
            _request = request;

            using (ServiceDataAccessHandle)
            {
                // There is no check for an existing link here, so calling this twice for the same
                // product and name adds two links.
                AddProductAttributeDescriptor();

                SaveChanges();
            }
        }

        public void AddProductAttribute(Product product, ProductAttributeRequest request)
        {
            // CurrentProduct is read by AddProductAttributeDescriptor during the nested call.
            CurrentProduct = product;
            try
            {
                AddProductAttribute(request);
            }
            finally
            {
                // Cleared in finally so a later call on this instance cannot link to a stale
                // product, even after an exception.
                CurrentProduct = null;
            }
        }



        private IDictionary<string, Descriptor> _descriptors;
        private IDictionary<string, global::TALLARIO.DataLayer.Attribute> _attributes;
    }
}
