/*
 * Adds detail lines to the sales order named by ExistingSalesOrderId, a public field rather than a
 * property.
 */
using System.Collections.Generic;

namespace AxisBusinessService.Model.SalesOrderModel
{
    public class AddItemsToSalesOrderRequest : SalesOrderRequestBase
    {
        public AddItemsToSalesOrderRequest()
        {
            CreateSalesOrderDetailInfoList = new List<CreateSalesOrderDetailInfo>();
        }

        public long ExistingSalesOrderId;
    }
}
