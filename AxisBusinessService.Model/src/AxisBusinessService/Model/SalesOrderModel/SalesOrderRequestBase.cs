/*
 * Gives every sales order request a detail line list that starts empty rather than null, though
 * the setter can replace it.
 */
using System.Collections.Generic;

namespace AxisBusinessService.Model.SalesOrderModel
{
    public abstract class SalesOrderRequestBase
    {
        public SalesOrderRequestBase()
        {
            CreateSalesOrderDetailInfoList = new List<CreateSalesOrderDetailInfo>();
        }
        public IList<CreateSalesOrderDetailInfo> CreateSalesOrderDetailInfoList { get; set; }
    }
}
