/*
 * Base for report view models whose rows are narrowed by product attribute selections. The
 * constructor takes an attribute selector and asks it to load attributes if it has not done so
 * yet. It also hooks the selector's selection event, so every change reruns GenerateData.
 * Subclasses can read the current selections in two forms: a readable text block for the report,
 * or one set of product IDs per attribute for filtering.
 */
using AxisCommonModel.Interfaces;
using VALSAVEX.Common.Infrastructure.Interfaces;
using VALSAVEX.Common.Infrastructure.Interfaces.InventoryManagement;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Telerik.Reporting;

namespace VALSAVEX.Common.Infrastructure
{
    public abstract class PADReportViewModel<TReportModel, TReportType> : ReportViewModel<TReportModel, TReportType>
        where TReportModel : class
        where TReportType : Report, new()
    {
        protected PADReportViewModel(IAttributeSelectorViewModel productAttributeFilterViewModel)
        {
            ProductAttributeFilterViewModel = productAttributeFilterViewModel;
            // if the attribute filter has not been initialized, query to load attributes
            if (!ProductAttributeFilterViewModel.IsInitialized)
            {
                ProductAttributeFilterViewModel.QueryAttributes();
            }
            // generate data if attribute filter selections have changed
            ProductAttributeFilterViewModel.AttributesSelectedEvent += (sender, args) => GenerateData();
        }

        public IAttributeSelectorViewModel ProductAttributeFilterViewModel { get; }

        /// <summary>
        /// Returns an empty string when nothing is selected. Otherwise it writes a header line,
        /// then for each attribute a line of "&gt;" plus its name, followed by one line per
        /// selected value indented by eight spaces, each line ending in the platform newline.
        /// </summary>
        protected string ConvertSelectedAttributesToString()
        {
            if (!ProductAttributeFilterViewModel.AttributesWithSelections.Any())
            {
                return string.Empty;
            }

            var sb = new StringBuilder();
            sb.Append("Selected item(s):" + System.Environment.NewLine);

            foreach (var attribute in ProductAttributeFilterViewModel.AttributesWithSelections)
            {
                sb.Append(">" + attribute.AttributeName + System.Environment.NewLine);

                foreach (var descriptor in attribute.SelectedAttributeDescriptors)
                {
                    sb.Append("        " + descriptor.DescriptorValue + System.Environment.NewLine);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds one product ID set per attribute: the distinct union of the IDs from its selected
        /// descriptors. Attributes with no selection, or whose selections carry no IDs, are
        /// dropped, and the rest are sorted smallest first. For example, selections {1,2} and {2,3}
        /// on one attribute and {5} on another give [{5},{1,2,3}]. The inner sets stay deferred and
        /// are re-evaluated each time they are enumerated.
        /// </summary>
        protected List<IEnumerable<long>> GetFilteredProductIDs()
        {
            return ProductAttributeFilterViewModel.Attributes.Select(att =>
                    att.AttributeDescriptors.Where(desc => desc.IsSelected).SelectMany(desc => desc.ProductIDs).Distinct()
            )
                .Where(list => list.Any())
                .OrderBy(list => list.Count())
                .ToList();
        }
    }
}
