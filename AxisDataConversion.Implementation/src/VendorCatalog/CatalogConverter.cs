/*
 * Parses vendor catalog XML text into catalog items, one for each direct child element of the root
 * element. GetCataLogItems walks those children, and GetCatalogItem builds an item from each
 * child's attributes. SetPropertyFromAttribute then copies an attribute's value to the property
 * its name selects. Values are copied as strings without conversion or validation, and elements
 * nested deeper than the root's children are not read.
 */
namespace AxisDataConversion.Implementation.VendorCatalog
{
    #region using
    using System.ComponentModel.Composition;
    using System.Xml.Linq;
    using AxisDataConversion.Interfaces.VendorCatalog;
    using AxisCommonModel;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    #endregion

    /// <summary>
    /// Concreate CatalogConverter implementation 
    /// </summary>
    [Export("FenvenorCatalogConverter", typeof(ICatalogConverter))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CatalogConverter : ICatalogConverter
    {
        // Constant definition for catalog attribute names
        private const string pkgqty = "pkgqty";
        private const string retail = "retail";
        private const string cost = "cost";
        private const string mfg = "mfg";
        private const string item_class = "class";
        private const string ctlgpage = "ctlgpage";
        private const string meas = "meas";
        private const string desc1 = "desc1";
        private const string upccheck = "upccheck";
        private const string upc = "upc";
        /// <summary>
        /// factory is stored as the manufacturer part number and part as the vendor part number.
        /// </summary>
        private const string factory = "factory";
        private const string part = "part";

        #region public methods

        /// <summary>
        /// Get CatalogItem list from XML text.
        /// </summary>
        /// <param name="text">xml text</param>
        /// <returns>CatalogItem list</returns>
        public IEnumerable<CatalogItem> GetCataLogItems(string text)
        {
            List<CatalogItem> catalogItems = new List<CatalogItem>();
            try
            {
                // Malformed text makes XElement.Parse throw an XmlException, which reaches the
                // caller through the catch block; no partial list is returned.
                XElement xmlDocument = XElement.Parse(text);

                // Elements() yields only the root's direct child elements, whatever their name;
                // text and comment nodes are not included.
                var itemElements = from el in xmlDocument.Elements() select el;

                foreach (XElement itemElement in itemElements)
                {
                    // Every child is added, even one with no recognised attributes, which gives an
                    // item with all properties left at their defaults.
                    var catalogItem = GetCatalogItem(itemElement);
                    catalogItems.Add(catalogItem);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return catalogItems;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Get CatalogItem from xml element.
        /// </summary>
        /// <param name="element">xml element</param>
        /// <returns>CatalogItem</returns>
        private static CatalogItem GetCatalogItem(XElement element)
        {
            CatalogItem catalogItem = new CatalogItem();

            // Attributes are applied in document order. XML forbids two attributes of the same
            // name on one element, so a repeat can never set a property twice.
            var attributeElements = from el in element.Attributes() select el;

            foreach (XAttribute attribute in attributeElements)
            {
                SetPropertyFromAttribute(catalogItem, attribute);
            }

            return catalogItem;
        }

        /// <summary>
        /// Set specified property for catalog item
        /// </summary>
        /// <param name="catalogItem">catalog item</param>
        /// <param name="attribute">attribute</param>
        private static void SetPropertyFromAttribute(CatalogItem catalogItem, XAttribute attribute)
        {
            // Matching is exact and case-sensitive. Name.ToString() gives the bare local name only
            // for attributes with no namespace; a namespaced attribute gives "{namespace}name" and
            // so matches no case.
            switch (attribute.Name.ToString())
            {
                case pkgqty:
                    catalogItem.PackageQuantity = attribute.Value;
                    break;

                case retail:
                    catalogItem.SuggestedRetailPrice = attribute.Value;
                    break;

                case cost:
                    catalogItem.Cost = attribute.Value;
                    break;

                case mfg:
                    catalogItem.ManufacturerName = attribute.Value;
                    break;

                case item_class:
                    catalogItem.Item_class = attribute.Value;
                    break;

                case ctlgpage:
                    catalogItem.CatalogPage = attribute.Value;
                    break;

                case meas:
                    catalogItem.UnitOfMeasure = attribute.Value;
                    break;

                case desc1:
                    // desc1 is the only description attribute read, so it fills both the long and
                    // the short description.
                    catalogItem.LongDescription = attribute.Value;
                    catalogItem.ShortDescription = attribute.Value;
                    break;

                case upccheck:
                    catalogItem.Upccheck = attribute.Value;
                    break;

                case upc:
                    catalogItem.Upc = attribute.Value;
                    break;

                case factory:
                    catalogItem.ManufacturerPartNumber = attribute.Value;
                    break;

                case part:
                    catalogItem.VendorPartNumber = attribute.Value;
                    break;

                // Unrecognised attributes are ignored and leave the item unchanged.
                default:
                    break;
            }
        }

        #endregion
    }
}
