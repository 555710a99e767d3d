/*
 * Copies ProductVendor entities into a DataTable with a fixed set of 20 typed columns, one row per
 * entity in input order. GetDataTableFromDtos builds the empty table, fills one row per entity
 * through GetProductVendorDataRow, and the small Set methods decide how missing values are stored.
 * A null string becomes an empty string, a missing number becomes 0 and a missing date becomes
 * DBNull.
 */
using TALLARIO.DataLayer;
using AxisBusinessService.Interfaces.ProductServices;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;

namespace AxisBusinessService.Implementation.ProductServices
{
    [Export(typeof(IProductVendorToDataTableMapper))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductVendorToDataTableMapper : IProductVendorToDataTableMapper
    {
        /// <summary>
        /// Empty input gives a table with all columns and no rows.
        /// </summary>
        public DataTable GetDataTableFromDtos(IEnumerable<ProductVendor> productVendors)
        {
            DataTable productVendorDataTable = GetEmptyProductVendorDataTable();

            foreach (var item in productVendors)
            {
                // NewRow only creates a row with this table's schema; the row is not in the table
                // until it is added on the next line.
                DataRow row = GetProductVendorDataRow(productVendorDataTable, item);

                productVendorDataTable.Rows.Add(row);
            }

            return productVendorDataTable;
        }

        private DataTable GetEmptyProductVendorDataTable()
        {
            // These column names are the keys the row setters below write to. Renaming one here
            // without renaming its setter makes the assignment throw.
            DataTable productVendorDataTable = new DataTable()
            {
                Columns =
                {
                    {"CompanyID", typeof(int)},
                    {"StoreID", typeof(int) },
                    {"ProductID", typeof(long)},
                    {"VendorID", typeof(int)},
                    {"UpdateUserID",typeof(long)},
                    {"UpdateDateTime",typeof(DateTime)},
                    {"UpdateMachineName",typeof(string)},
                    {"Active", typeof(bool)},
                    {"VendorPartNumber", typeof(string)},
                    {"PackageQuantity", typeof(int)},
                    {"PackageUnits", typeof(int)},
                    {"LastReceivedDate", typeof(DateTime)},
                    {"LastOrderDate", typeof(DateTime)},
                    {"LastCost", typeof(decimal)},
                    {"LastLeadTime", typeof(int)},
                    {"QuotedLeadTime", typeof(int)},
                    {"QuotedCost", typeof(decimal)},
                    {"VendorPriority", typeof(int)},
                    {"FillRate", typeof(decimal)},
                    {"AverageLeadTime", typeof(decimal)}
                }
            };

            return productVendorDataTable;
        }

        private DataRow GetProductVendorDataRow(DataTable productVendorDataTable, ProductVendor item)
        {
            // The row must come from the same table it will be added to, which is why the table is
            // passed in.
            DataRow productVendorDataRow = productVendorDataTable.NewRow();
            productVendorDataRow["CompanyID"] = item.CompanyID;
            productVendorDataRow["StoreID"] = item.StoreID;
            SetProductID(item, productVendorDataRow);
            productVendorDataRow["VendorID"] = item.VendorID;
            SetUpdateUserID(item, productVendorDataRow);
            productVendorDataRow["UpdateDateTime"] = item.UpdateDateTime;
            // A null machine name or vendor part number is stored as an empty string, never as
            // DBNull.
            productVendorDataRow["UpdateMachineName"] = item.UpdateMachineName ?? string.Empty;
            productVendorDataRow["Active"] = item.Active;
            productVendorDataRow["VendorPartNumber"] = item.VendorPartNumber ?? string.Empty;
            productVendorDataRow["PackageQuantity"] = item.PackageQuantity;
            productVendorDataRow["PackageUnits"] = item.PackageUnits;
            SetLastReceivedDate(item, productVendorDataRow);
            SetLastOrderDate(item, productVendorDataRow);
            SetLastCost(item, productVendorDataRow);
            SetLastLeadTime(item, productVendorDataRow);
            SetQuotedLeadTime(item, productVendorDataRow);
            SetQuotedCost(item, productVendorDataRow);
            SetVendorPriority(item, productVendorDataRow);
            SetFillRate(item, productVendorDataRow);
            SetAverageLeadTime(item, productVendorDataRow);
            return productVendorDataRow;
        }

        /// <summary>
        /// Used for the nullable numeric columns: a present value is copied and a missing one
        /// becomes 0. For example, an AverageLeadTime of 4.5 is stored as 4.5, while null is stored
        /// as 0, converted to the column's decimal type on assignment.
        /// </summary>
        private static void SetAverageLeadTime(ProductVendor item, DataRow row)
        {
            if (item.AverageLeadTime.HasValue)
                row["AverageLeadTime"] = item.AverageLeadTime;
            else
                row["AverageLeadTime"] = 0;
        }

        /// <summary>
        /// FillRate follows the same rule: null becomes 0 in the decimal column.
        /// </summary>
        private static void SetFillRate(ProductVendor item, DataRow row)
        {
            if (item.FillRate.HasValue)
                row["FillRate"] = item.FillRate;
            else
                row["FillRate"] = 0;
        }

        /// <summary>
        /// A missing VendorPriority becomes 0 rather than DBNull.
        /// </summary>
        private static void SetVendorPriority(ProductVendor item, DataRow row)
        {
            if (item.VendorPriority.HasValue)
                row["VendorPriority"] = item.VendorPriority;
            else
                row["VendorPriority"] = 0;
        }

        /// <summary>
        /// A missing QuotedCost becomes 0 in the decimal column.
        /// </summary>
        private static void SetQuotedCost(ProductVendor item, DataRow row)
        {
            if (item.QuotedCost.HasValue)
                row["QuotedCost"] = item.QuotedCost;
            else
                row["QuotedCost"] = 0;
        }

        /// <summary>
        /// A missing QuotedLeadTime becomes 0.
        /// </summary>
        private static void SetQuotedLeadTime(ProductVendor item, DataRow row)
        {
            if (item.QuotedLeadTime.HasValue)
                row["QuotedLeadTime"] = item.QuotedLeadTime;
            else
                row["QuotedLeadTime"] = 0;
        }

        /// <summary>
        /// A missing LastLeadTime becomes 0.
        /// </summary>
        private static void SetLastLeadTime(ProductVendor item, DataRow row)
        {
            if (item.LastLeadTime.HasValue)
                row["LastLeadTime"] = item.LastLeadTime;
            else
                row["LastLeadTime"] = 0;
        }

        /// <summary>
        /// A missing LastCost becomes 0, so it cannot be told apart from a real cost of 0.
        /// </summary>
        private static void SetLastCost(ProductVendor item, DataRow row)
        {
            if (item.LastCost.HasValue)
                row["LastCost"] = item.LastCost;
            else
                row["LastCost"] = 0;
        }

        /// <summary>
        /// Unlike the numeric columns, a missing date is stored as DBNull.Value, so the column
        /// holds no value instead of a default date.
        /// </summary>
        private static void SetLastOrderDate(ProductVendor item, DataRow row)
        {
            if (item.LastOrderDate.HasValue)
                row["LastOrderDate"] = item.LastOrderDate;
            else
                row["LastOrderDate"] = DBNull.Value;
        }

        /// <summary>
        /// Same rule as LastOrderDate: null becomes DBNull.Value.
        /// </summary>
        private static void SetLastReceivedDate(ProductVendor item, DataRow row)
        {

            if (item.LastReceivedDate.HasValue)
                row["LastReceivedDate"] = item.LastReceivedDate;
            else
                row["LastReceivedDate"] = DBNull.Value;
        }

        /// <summary>
        /// Copied as-is, with no null handling.
        /// </summary>
        private static void SetUpdateUserID(ProductVendor item, DataRow row)
        {
            row["UpdateUserID"] = item.UpdateUserID;
        }

        /// <summary>
        /// Copied as-is into the long column.
        /// </summary>
        private static void SetProductID(ProductVendor item, DataRow row)
        {
            row["ProductID"] = item.ProductID;
        }
    }
}
