/*
 * Builds VendorCatalogDetail entities from parsed CatalogItem records. The record's string fields
 * are parsed into numbers, and the UPC is joined with its check digit. GetEntitiesFromDtos calls
 * GetEntityFromDto for each item, in input order, with the same catalog id.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Text;
using TALLARIO.DataLayer;
using AxisBusinessService.Interfaces.VendorCatalogServices;
using AxisCommonModel;

namespace AxisBusinessService.Implementation.VendorCatalogServices
{
	/// <summary>
	/// The MEF NonShared policy gives each import its own mapper instance.
	/// </summary>
	[Export(typeof(IDtoEntityMapper))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class DtoEntityMapper : IDtoEntityMapper
	{
		public VendorCatalogDetail GetEntityFromDto(CatalogItem item, int vendorCatalogId)
		{
			var vendorCatalogDetail = new VendorCatalogDetail();
			vendorCatalogDetail.VendorCatalogID = vendorCatalogId;
			// Each produced entity is active, and its Color is left empty whatever the item holds.
			vendorCatalogDetail.Active = true;
			vendorCatalogDetail.CatalogPage = item.CatalogPage;
			vendorCatalogDetail.Class = item.Item_class;
			vendorCatalogDetail.Color = string.Empty;
			if (item.Cost != null)
			{
				// Only null is skipped. An empty or non-numeric Cost makes decimal.Parse throw
				// FormatException, since no NumberStyles are given.
				vendorCatalogDetail.Cost = decimal.Parse(item.Cost);
			}
			vendorCatalogDetail.LongDescription = item.LongDescription;
			vendorCatalogDetail.ShortDescription = item.ShortDescription;
			vendorCatalogDetail.ManufacturerName = item.ManufacturerName;
			vendorCatalogDetail.ManufacturerPartNumber = item.ManufacturerPartNumber;
			vendorCatalogDetail.VendorPartNumber = item.VendorPartNumber;
			vendorCatalogDetail.CatalogPage = item.CatalogPage;
			if (item.PackageQuantity != null)
			{
				vendorCatalogDetail.PackageQuantity = int.Parse(item.PackageQuantity);
			}
			vendorCatalogDetail.UnitOfMeasure = item.UnitOfMeasure;
			var upc = new StringBuilder();
			// StringBuilder.Append(null) adds nothing, so a missing part drops out. For example,
			// Upc "01234567890" with Upccheck "5" gives "012345678905".
			upc.Append(item.Upc).Append(item.Upccheck);
			vendorCatalogDetail.UPC = upc.ToString();
			vendorCatalogDetail.UPCCheck = item.Upccheck;
			if (item.Weight != null)
			{
				vendorCatalogDetail.Weight = decimal.Parse(item.Weight);
			}
			vendorCatalogDetail.Size = item.Size;
			if (item.SuggestedRetailPrice != null)
			{
				vendorCatalogDetail.SuggestedRetailPrice = decimal.Parse(item.SuggestedRetailPrice);
			}
			return vendorCatalogDetail;
		}

		public IEnumerable<VendorCatalogDetail> GetEntitiesFromDtos(IEnumerable<CatalogItem> catalogItems, int vendorCatalogId)
		{
			var results = new List<VendorCatalogDetail>();
			// Unlike the DataTable mapper, items with no VendorPartNumber are not filtered out
			// here.
			foreach (var item in catalogItems)
			{
				var detail = GetEntityFromDto(item, vendorCatalogId);
				results.Add(detail);
			}
			return results;
		}
	}
}
