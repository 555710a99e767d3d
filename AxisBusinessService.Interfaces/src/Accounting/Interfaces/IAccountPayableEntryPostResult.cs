/*
 * The result is keyed by the nullable id pair that IAccountPayablePostService takes.
 */
using System;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// The outcome of posting one payable.
    /// </summary>
    public interface IAccountPayableEntryPostResult
    {
        long? VendorInvoiceId { get; set; }

        long? SalesOrderId { get; set; }

        bool IsSuccess { get; set; }

        /// <summary>
        /// This message goes with IsSuccess to report why the post failed.
        /// </summary>
        string ErrorMessage { get; set; }

        DateTime PostDate { get; set; }

        string InvoiceReferenceNumber { get; set; }
    }
}
