/*
 * Supplies the option lists for receiving screens. SearchType pairs a label with a SearchOptions
 * value, and ReceivingHistoryType pairs a label with a ReceivingHistoryDataType value. Both are
 * set only through their constructors, and the static helpers build fresh lists of them.
 */
using System.Collections.Generic;
using AxisConstantLibrary;
using ReceivingDataType = AxisConstantLibrary.ReceivingHistoryDataType;

namespace VALSAVEX.Common.Infrastructure.Resources
{
    public class SearchType
    {
        public string DisplayName { get; private set; }
        public SearchOptions SearchOption { get; private set; }
        
        public SearchType(string displayName, SearchOptions searchOption)
        {
            DisplayName = displayName;
            SearchOption = searchOption;
        }
    }

    public class ReceivingHistoryType
    {
        public string DisplayName { get; private set; }
        public ReceivingDataType HistoryType { get; private set; }

        public ReceivingHistoryType(string displayName, ReceivingDataType receivingHistoryDataType)
        {
            DisplayName = displayName;
            HistoryType = receivingHistoryDataType;
        }
    }

    public static class ReceivingHelpers
    {
        /// <summary>
        /// IsUpcMfgItemOnly is checked first and overrides IncludePO, giving three options: UPC,
        /// MFG # and Item #. Otherwise the vendor part option is added, making four, and IncludePO
        /// puts a PO # option at the front, making five. Each call returns a new list.
        /// </summary>
        public static List<SearchType> InitSearchTypes(bool IncludePO = false, bool IsUpcMfgItemOnly = false)
        {
            if (IsUpcMfgItemOnly)
            {
                return new List<SearchType>
                {
                    new SearchType("Scan UPC", SearchOptions.SearchByUpc),
                    new SearchType("Scan MFG #", SearchOptions.SearchByManufacturingNumber),
                    new SearchType("Scan Item #", SearchOptions.SearchByItemNumber)
                };
            }

            if (!IncludePO)
            {
                return new List<SearchType>
                {
                    new SearchType("Scan UPC", SearchOptions.SearchByUpc),
                    new SearchType("Scan MFG #", SearchOptions.SearchByManufacturingNumber),
                    new SearchType("Scan Item #", SearchOptions.SearchByItemNumber),
                    new SearchType("Scan Vendor Part #", SearchOptions.SearchByVendorNumber)
                };
            }
            return new List<SearchType>
            {
                new SearchType("PO #", SearchOptions.SearchByPO),
                new SearchType("Scan UPC", SearchOptions.SearchByUpc),
                new SearchType("Scan MFG #", SearchOptions.SearchByManufacturingNumber),
                new SearchType("Scan Item #", SearchOptions.SearchByItemNumber),
                new SearchType("Scan Vendor Part #", SearchOptions.SearchByVendorNumber)
            };
        }

        /// <summary>
        /// Labels come from the enum's ToString, so each label equals its member name, e.g.
        /// ReceiveHistory; the list ends with All.
        /// </summary>
        public static List<ReceivingHistoryType> InitHistoryTypes()
        {
            return new List<ReceivingHistoryType>
                {
                    new ReceivingHistoryType(ReceivingDataType.ReceiveHistory.ToString(), ReceivingDataType.ReceiveHistory),
                    new ReceivingHistoryType(ReceivingDataType.ReturnHistory.ToString(), ReceivingDataType.ReturnHistory),
                    new ReceivingHistoryType(ReceivingDataType.All.ToString(), ReceivingDataType.All)
                };
        }
    }


}
