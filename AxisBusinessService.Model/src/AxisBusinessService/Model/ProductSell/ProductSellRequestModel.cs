/*
 * Filters for a query about products sold with a parent product. It uses public fields rather than
 * properties.
 */
using Axis.Shared.Common;
using Axis.Shared.Common.Constants;
using Axis.Shared.Common.Enums;
using System;

namespace AxisBusinessService.Model.ProductSell
{
    public class ProductSellRequestModel
    {
        /// <summary>
        /// SellType is nullable so a request can leave the sell type unset. IsOnlyActive starts as
        /// true.
        /// </summary>
        public ProductSellTypeEnum? SellType;
        public Int64 ParentProductID;
        public Int64 ChildProductID;
        public bool HasQuantity;
        public bool IsOnlyActive = true;
    }
}
