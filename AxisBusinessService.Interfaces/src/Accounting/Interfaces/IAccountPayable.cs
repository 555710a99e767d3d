/*
 * Holds one payable as the data collector reads it: its dates, vendor, references, totals and
 * department lines.
 */
using System;
using System.Collections.Generic;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// A vendor invoice or multistore sales order to post as a payable, with its department lines.
    /// </summary>
    public interface IAccountPayable
    {
        DateTime InvoiceDate { get; set; }

        DateTime DueDate { get; set; }

        Guid ApPostingId { get; set; }

        int VendorId { get; set; }

        string VendorName { get; set; }

        /// <summary>
        /// This nullable id and SalesOrderID are the same pair that GetAccountPayablesById takes.
        /// </summary>
        long? VendorInvoiceId { get; set; }

        string Terms { get; set; }

        string InvoiceNumber { get; set; }

        List<IAccountPayableLine> AccountPayableEntries { get; set; }

        decimal ShippingAmount { get; set; }

        decimal DiscountAmount { get; set; }

        decimal InvoiceTotal { get; set; }

        string VendorAccountingCode { get; set; }

        Guid VendorAccountingTypeAssociationId { get; set; }

        List<string> PurchaseOrderNumbers { get; set; }

        string Notes { get; set; }

        string VendorOrderNo { get; set; }

        string PurchaseOrderNumber { get; set; }

        /// <summary>
        /// This flag marks a payable that comes from a multistore sales order.
        /// </summary>
        bool IsMultistoreTransfer { get; set; }

        long? SalesOrderID { get; set; }
    }
}
