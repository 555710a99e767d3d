/*
 * Request that names one parent invoice id together with a list of child invoice ids.
 */
namespace AxisBusinessService.Model.Invoicing
{
    using System.Collections.Generic;

    public class MergeInvoicesRequest
    {
        public long ParentInvoiceID { get; set; }
        public IList<long> Children { get; set; }
    }
}
