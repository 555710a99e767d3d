/*
 * Builds the store's inventory export by loading every product of the current company and store
 * without tracking and mapping each one to an export record. Each product's active attribute
 * name/value pairs are collected through two joins into a per-product lookup, and the mapping
 * reads attributes only from that lookup. GetProductsForExport therefore refills the lookup before
 * mapping. Instances are created per request (NonShared), so the lookup is not shared between
 * consumers.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisDataService.InventoryManagement.Interfaces;
using AxisBusinessService.InventoryManagement.Model;
using Axis.Shared.Common.Helpers;
using Attribute = TALLARIO.DataLayer.Attribute;

namespace AxisDataService.InventoryManagement.Implementation
{
	[Export(typeof (IInventoryItemDataService))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class InventoryItemDataService : DataServiceBase, IInventoryItemDataService
	{
		/// <summary>
		/// Filled by populateAttributeLookup and read during mapping; replaced on every export
		/// call.
		/// </summary>
		private ProductAttributeLookup _lookup;
		public InventoryItemDataService()
		{
			_lookup = new ProductAttributeLookup();
		}

		public IEnumerable<InventoryItemExportResponse> GetProductsForExport()
		{
			var productsForExport = new List<InventoryItemExportResponse>();

			var products =
				this.DataAccessService.NoTracking<Product>()
					.Where(p => p.CompanyID == this.CompanyId && p.StoreID == this.StoreId)
					.ToList();

			// A fresh lookup is needed on each call: refilling the old one would Add the same
			// product and attribute name again and throw a duplicate-key exception.
			this._lookup = new ProductAttributeLookup();
			this.populateAttributeLookup();

			foreach (var product in products)
			{
				// Products without active attributes get an empty dictionary rather than null;
				// AutoOrder counts as true only when it equals "Y" exactly, so "y" or null give
				// false.
				productsForExport.Add(new InventoryItemExportResponse()
				{
					IsActive = product.Active,
					IsFirearm = product.IsFirearm,
					IsStockItem = product.IsStockItem,
					IsSerializedNonFirearm = product.IsSerialNonFireArm,
					UPC = product.ProductUPC,
					ItemNumber = product.ItemNmbr,
					ManufacturerReferenceNumber = product.ManufacturerReference,
					RecieptDescription = product.ShortDescription,
					RegisterLookupDescription = product.ExtendedDescription,
					ItemDescription = product.ProductDescription,
					AverageCost = product.AverageCost,
					IsAutoOrder = product.AutoOrder == "Y",
					LastCost = product.LastCost,
					MaximumQuantity = product.MaxLevel,
					MinimumQuantity = product.MinLevel,
					Price = product.Price,
					QuantityOnHand = product.PhysicalQoH,
					Attributes = this._lookup[product.ProductID]
				});
			}

			return productsForExport;
		}

		/// <summary>
		/// Inner-joins active descriptors of the current company and store to attribute names by
		/// AttributeID, then to descriptor values by DescriptorID, so a descriptor missing either
		/// match is dropped; the queries are composed lazily and run when fullAttributeRecords is
		/// enumerated.
		/// </summary>
		private void populateAttributeLookup()
		{
			var productAttributeDescriptors =
				this.DataAccessService.NoTracking<ProductAttributeDescriptor>()
				.Where(pad => pad.Active && pad.CompanyID == CompanyId && pad.StoreID == StoreId);

			var attributes = this.DataAccessService.NoTracking<Attribute>();

			var joinedPartialRecords =
				productAttributeDescriptors.Join(
					attributes, 
					pad => pad.AttributeID, 
					att => att.AttributeID, 
					(pad, att) => new
					{
						ProductID = pad.ProductID,
						AttributeName = att.AttributeName,
						DescriptorID = pad.DescriptorID
					});

			var fullAttributeRecords = 
				joinedPartialRecords.Join(
					this.DataAccessService.NoTracking<Descriptor>(), 
					anon => anon.DescriptorID, 
					desc => desc.DescriptorID, 
					(anon, desc) => new
					{
						ProductID = anon.ProductID,
						AttributeName = anon.AttributeName,
        				AttributeValue = desc.DescriptorValue,
					});


			fullAttributeRecords.Foreach(anon =>
			{
				// A product with two attributes of the same AttributeName makes the inner
				// dictionary's Add throw.
				this._lookup.Add(anon.ProductID, anon.AttributeName, anon.AttributeValue);
			});
		}

		/// <summary>
		/// Holds all of the each product's attributes and values
		/// Maintains a nested dictionary with the first element being the inventory itemid
		/// and the second level's key being the actual attribute type "name".
		/// This will be useful for serialization and lookup performance.
		/// </summary>
		private class ProductAttributeLookup
		{
			/// <summary>
			/// Outer key is ProductID; inner key is the attribute name and inner value the
			/// descriptor value.
			/// </summary>
			private readonly Dictionary<long, Dictionary<string, string>> _baseDictionary = new Dictionary<long, Dictionary<string, string>>();

			public void Add(long productID, string attributeDescription, string attributeValue)
			{
				// The inner dictionary is created on the first attribute seen for a product.
				if (!this._baseDictionary.ContainsKey(productID))
				{
                    this._baseDictionary.Add(productID, new Dictionary<string, string>());
				}

				this._baseDictionary[productID].Add(attributeDescription, attributeValue);
			}

			public Dictionary<string, string> this[long i]
			{
				get
				{
					// The empty dictionary returned for an unknown id is not stored, so changes
					// made to it are lost.
					if (!this._baseDictionary.ContainsKey(i))
					{
						return new Dictionary<string, string>();
					}

					return this._baseDictionary[i];
				}
				set { this._baseDictionary[i] = value; }
			}
		}
	}
}
