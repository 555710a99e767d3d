/*
 * Maps only the key and parent link of the VendorInvoice table; a null ParentVendorInvoiceID means
 * no parent is set.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using AxisBaseEntityModel;

namespace TALLARIO.DataLayer.DataViews
{
    [Table("VendorInvoice")]
    public class VendorInvoiceUpdateView : IUpdateDataView
    {
        [Key]
        public long VendorInvoiceID { get; set; }

        public long? ParentVendorInvoiceID { get; set; }
    }
}
