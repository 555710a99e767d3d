/*
 * Copies a Gearfire catalog item into an existing CatalogItem. It turns nullable numbers into
 * invariant-culture strings and puts defaults in place of missing values. The target is changed in
 * place and then returned, so the call can be chained.
 */
using Axis.Shared.Common.Helpers;
using System.Globalization;

namespace AxisCommonModel
{
    public static class GearfireCatalogItemMapper
    {
        public static CatalogItem ToCatalogItem(this CatalogItem catalogItem, GearfireCatalogItem gearfireCatalogItem)
        {
            // A null source leaves the target as it was and returns it unchanged.
            if (gearfireCatalogItem == null)
            {
                return catalogItem;
            }

            catalogItem.VendorPartNumber = gearfireCatalogItem.VendorPartNumber;
            catalogItem.ManufacturerPartNumber = gearfireCatalogItem.ManufacturerPartNumber;
            // A null or empty UPC becomes an empty string and is never passed to
            // UpcHelper.FormatUpc.
            catalogItem.Upc = string.IsNullOrEmpty(gearfireCatalogItem.UPC) ? string.Empty : UpcHelper.FormatUpc(gearfireCatalogItem.UPC);
            catalogItem.Upccheck = "";
            catalogItem.LongDescription = gearfireCatalogItem.LongDescription;
            catalogItem.ShortDescription = gearfireCatalogItem.ShortDescription;
            catalogItem.UnitOfMeasure = gearfireCatalogItem.UnitOfMeasure;
            catalogItem.CatalogPage = gearfireCatalogItem.CatalogPage;
            catalogItem.Item_class = gearfireCatalogItem.Class;
            catalogItem.ManufacturerName = gearfireCatalogItem.ManufacturerName;
            // A missing cost becomes "0". The invariant culture keeps a dot as the decimal
            // separator, so 12.5 is written "12.5" whatever the machine's locale.
            catalogItem.Cost = (gearfireCatalogItem.Cost ?? 0).ToString(CultureInfo.InvariantCulture);
            catalogItem.SuggestedRetailPrice = (gearfireCatalogItem.SuggestedRetailPrice ?? 0).ToString(CultureInfo.InvariantCulture);
            // Package quantity, units and minimum each default to "1" when missing. For example, a
            // null PackageUnits gives "1", while an explicit 0 stays "0".
            catalogItem.PackageQuantity = string.IsNullOrEmpty(gearfireCatalogItem.PackageQuantity) ? "1" : gearfireCatalogItem.PackageQuantity;
            catalogItem.PackageUnits = (gearfireCatalogItem.PackageUnits ?? 1).ToString(CultureInfo.InvariantCulture);
            catalogItem.PackageMinimum = (gearfireCatalogItem.PackageMinimum ?? 1).ToString(CultureInfo.InvariantCulture);
            catalogItem.Size = gearfireCatalogItem.Size;
            catalogItem.Color = gearfireCatalogItem.Color;
            // A missing weight becomes "0", the same as cost and retail price.
            catalogItem.Weight = (gearfireCatalogItem.Weight ?? 0).ToString(CultureInfo.InvariantCulture);

            return catalogItem;
        }
    }
}
