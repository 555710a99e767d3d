/*
 * Data carrier for one payable invoice, holding header dates, vendor and accounting codes,
 * amounts, line entries and purchase order numbers. It has no logic beyond starting both lists
 * empty.
 */
using System;
using System.Collections.Generic;
using AxisBusinessService.Accounting.Interfaces;

namespace AxisBusinessService.Accounting.Model
{
	public class AccountPayable : IAccountPayable
	{
		/// <summary>
		/// Both lists start empty rather than null, so callers can add entries or order numbers
		/// straight away.
		/// </summary>
		public AccountPayable()
		{
			AccountPayableEntries = new List<IAccountPayableLine>();
            PurchaseOrderNumbers = new List<string>();
		}

		public DateTime InvoiceDate { get; set; }
		public DateTime DueDate { get; set; }
		public Guid ApPostingId { get; set; }

		public int VendorId { get; set; }

        public string VendorName { get; set; }
		public long? VendorInvoiceId { get; set; }
		public string Terms { get; set; }
        public string InvoiceNumber { get; set; }
		public List<IAccountPayableLine> AccountPayableEntries { get; set; }

        public decimal ShippingAmount { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal InvoiceTotal { get; set; }

        public string VendorAccountingCode { get; set; }

        public Guid VendorAccountingTypeAssociationId { get; set; }

        public string DiscountAccountingCode { get; set; }
        public string ShippingAccountingCode { get; set; }
        /// <summary>
        /// Kept beside the single PurchaseOrderNumber, and nothing here keeps the two in step.
        /// </summary>
        public List<string> PurchaseOrderNumbers { get; set; }
        public string Notes { get; set; }
        public string VendorOrderNo { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public bool IsMultistoreTransfer { get; set; }
        public string Memo { get; set; }
        public long? SalesOrderID { get; set; }

	    /// <summary>
	    /// Nested line type that holds one account and department with an amount, plus an inventory
	    /// accounting id and a department name.
	    /// </summary>
	    public class AccountPayableEntry : IAccountPayableLine
		{
			public string Account { get; set; }
			public int DepartmentId { get; set; }
			public decimal Amount { get; set; }
			public string InventoryAccountingId { get; set; }
			public string DepartmentName { get; set; }
		}
	}
}
