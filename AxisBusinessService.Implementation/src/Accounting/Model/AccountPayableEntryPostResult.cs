/*
 * Carries the outcome of posting an accounts-payable entry, keyed by an optional vendor invoice id
 * and sales order id.
 */
using AxisBusinessService.Accounting.Interfaces;
using System;

namespace AxisBusinessService.Accounting.Model
{
    public class AccountPayableEntryPostResult : IAccountPayableEntryPostResult
    {
        /// <summary>
        /// Every new result starts as a success, so reporting a failure means setting IsSuccess to
        /// false and filling ErrorMessage afterwards.
        /// </summary>
        public AccountPayableEntryPostResult(long? VendorInvoiceID, long? SalesOrderID)
        {
            VendorInvoiceId = VendorInvoiceID;
            SalesOrderId = SalesOrderID;
            IsSuccess = true;
        }
        public long? VendorInvoiceId { get; set; }
        public long? SalesOrderId { get; set; }

        public bool IsSuccess { get; set; }

        public string ErrorMessage { get; set; }

        /// <summary>
        /// PostDate and InvoiceReferenceNumber keep their defaults (DateTime.MinValue and null)
        /// unless assigned after construction.
        /// </summary>
        public DateTime PostDate { get; set; }

        public string InvoiceReferenceNumber { get; set; }

    }
    
}
