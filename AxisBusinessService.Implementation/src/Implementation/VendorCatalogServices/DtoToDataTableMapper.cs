/*
 * Turns CatalogItem records into rows of a DataTable that the update service sends to SQL Server
 * as one structured parameter. GetDataTableFromDtos creates the empty table, then adds one row per
 * item that has a VendorPartNumber. Each Set helper fills a column, using empty strings and zeros
 * for missing text so that no column is left DBNull. Numeric text is parsed with the current
 * culture, with Currency or Any number styles.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using System.Globalization;
using System.Text;
using AxisBusinessService.Interfaces.VendorCatalogServices;
using AxisCommonModel;

namespace AxisBusinessService.Implementation.VendorCatalogServices
{
	[Export(typeof(IDtoToDataTableMapper))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class DtoToDataTableMapper : IDtoToDataTableMapper
	{
		public DataTable GetDataTableFromDtos(IEnumerable<CatalogItem> catalogItems, int vendorCatalogId)
		{
			var catalogDataTable = GetEmptyCatalogDataTable();
			foreach (var item in catalogItems)
			{
				// Only a null VendorPartNumber excludes an item; an empty string still produces a
				// row.
				if (item.VendorPartNumber != null)
				{
					var catalogDataRow = GetCatalogDataRow(catalogDataTable, item, vendorCatalogId);
					catalogDataTable.Rows.Add(catalogDataRow);
				}
			}
			return catalogDataTable;
		}

		private DataTable GetEmptyCatalogDataTable()
		{
			// Table-valued parameters match columns by position, so the order and types here must
			// line up with utp_VendorCatalogDetail used in VendorCatalogUpdateServiceBase.
			return new DataTable
			       	{
			       		Columns =
			       			{
			       				{"VendorCatalogID", typeof (int)},
			       				{"ManufacturerPartNumber", typeof (string)},
			       				{"VendorPartNumber", typeof (string)},
			       				{"Active", typeof (bool)},
			       				{"UPC", typeof (string)},
			       				{"LongDescription", typeof (string)},
			       				{"ShortDescription", typeof (string)},
			       				{"UnitOfMeasure", typeof (string)},
			       				{"CatalogPage", typeof (string)},
			       				{"ManufacturerName", typeof (string)},
			       				{"Cost", typeof (decimal)},
			       				{"SuggestedRetailPrice", typeof (decimal)},
			       				{"PackageQuantity", typeof (int)},
			       				{"PackageUnits", typeof (int)},
			       				{"PackageMinimum", typeof (int)},
			       				{"Weight", typeof (decimal)},
			       				{"Size", typeof (string)},
			       				{"Color", typeof (string)},
			       				{"UPCCheck", typeof (string)},
			       				{"Class", typeof (string)}
			       			}
			       	};
		}

		private DataRow GetCatalogDataRow(DataTable catalogDataTable, CatalogItem item, int vendorCatalogId)
		{
			var rowCatalog = catalogDataTable.NewRow();
			rowCatalog["VendorCatalogID"] = vendorCatalogId;
			// Each row is marked active, and PackageUnits below is always 0.
			rowCatalog["Active"] = true;
			rowCatalog["VendorPartNumber"] = item.VendorPartNumber;
			rowCatalog["ManufacturerPartNumber"] = item.ManufacturerPartNumber ?? string.Empty;
			// The UPC column gets the code with its check digit appended when both are present.
			SetUpc(item, rowCatalog);
			rowCatalog["UPCCheck"] = item.Upccheck ?? string.Empty;
			rowCatalog["LongDescription"] = item.LongDescription ?? string.Empty;
			rowCatalog["ShortDescription"] = item.ShortDescription ?? string.Empty;
			rowCatalog["UnitOfMeasure"] = item.UnitOfMeasure ?? string.Empty;
			rowCatalog["CatalogPage"] = item.CatalogPage ?? string.Empty;
			rowCatalog["Class"] = item.Item_class ?? string.Empty;
			rowCatalog["ManufacturerName"] = item.ManufacturerName ?? string.Empty;
			SetCost(item, rowCatalog);
			SetSuggestedRetailPrice(item, rowCatalog);
			rowCatalog["PackageUnits"] = 0;
			SetPackageQuantity(item, rowCatalog);
			SetPackageMinimum(item, rowCatalog);
			rowCatalog["Size"] = item.Size ?? string.Empty;
			rowCatalog["Color"] = item.Color ?? string.Empty;
			SetWeight(item, rowCatalog);
			return rowCatalog;
		}

		/// <summary>
		/// With both Upc and Upccheck present, the column holds their concatenation. With only Upc,
		/// it holds Upc alone. With Upc null, it holds an empty string even when a check digit
		/// exists.
		/// </summary>
		private static void SetUpc(CatalogItem item, DataRow row)
		{
			var upc = new StringBuilder(); 
			if (item.Upc != null && item.Upccheck != null)
			{
				row["UPC"] = item.Upc;
				if (item.Upccheck != null)
				{
					upc.Append(item.Upc).Append(item.Upccheck);
					row["UPC"] = upc.ToString();
				}
			}
			else
			{
				row["UPC"] = item.Upc ?? string.Empty;
			}
		}
		private static void SetCost(CatalogItem item, DataRow row)
		{
			if (!string.IsNullOrEmpty(item.Cost))
			{
				// NumberStyles.Currency accepts a currency symbol, group separators and
				// parentheses. For example, "$1,234.50" parses as 1234.50 under an en-US culture.
				row["Cost"] = decimal.Parse(item.Cost, NumberStyles.Currency);
			}
			else
			{
				// The int 0 is converted by the DataColumn to its decimal type.
				row["Cost"] = 0; 
			}
		}
		private static void SetSuggestedRetailPrice(CatalogItem item, DataRow row)
		{
			if (!string.IsNullOrEmpty(item.SuggestedRetailPrice))
			{
				row["SuggestedRetailPrice"] = decimal.Parse(item.SuggestedRetailPrice,
					NumberStyles.Currency);
			}
			else
			{
				row["SuggestedRetailPrice"] = 0;
			}
		}
		private static void SetPackageQuantity(CatalogItem item, DataRow row)
		{
			if (!string.IsNullOrEmpty(item.PackageQuantity))
			{
				// The raw string is stored, and the DataColumn converts it to int. Text such as
				// "12" becomes 12, while non-numeric text throws when it is assigned.
				row["PackageQuantity"] = item.PackageQuantity;
			}
			else
			{
				row["PackageQuantity"] = 0;
			}
		}
		private static void SetPackageMinimum(CatalogItem item, DataRow row)
		{
			if (!string.IsNullOrEmpty(item.PackageMinimum))
			{
				row["PackageMinimum"] = item.PackageMinimum;
			}
			else
			{
				row["PackageMinimum"] = 0;
			}
		}
		private static void SetWeight(CatalogItem item, DataRow row)
		{
			if (!string.IsNullOrEmpty(item.Weight))
			{
				// NumberStyles.Any also allows exponents and currency symbols, so "1.5E2" parses
				// as 150.
				row["Weight"] = decimal.Parse(item.Weight, NumberStyles.Any);
			}
			else
			{
				row["Weight"] = 0;
			}
		}
	}
}
