/*
 * Pairs a decimal amount with an optional, nullable transaction date.
 */
using System;

namespace AxisCommonModel.InventoryManagement {
	public class TransactionDetailModel {
		public decimal Amount { get; set; }
		public DateTime? TransactionDate { get; set; }
	}
}
