/*
 * Row shapes for three daily report results. Each holds an item label, a nullable count and a
 * nullable total.
 */
using System;

namespace TALLARIO.DataLayer
{
	public class DailySpecialOrdersCompleted_Result
	{
		/// <summary>
		/// Starts as an empty string, so Item reads as non-null until a caller assigns null.
		/// </summary>
		private string _Item = string.Empty;
		public string Item
		{
			get { return _Item; }
			set { _Item = value; }
		}
		/// <summary>
		/// Nullable, so an absent count stays null instead of reading as 0.
		/// </summary>
		private Nullable<int> _Count;
		public Nullable<int> Count
		{
			get { return _Count; }
			set { _Count = value; }
		}
		private Nullable<decimal> _totals;
		public Nullable<decimal> totals
		{
			get { return _totals; }
			set { _totals = value; }
		}

	}
	/// <summary>
	/// Same shape as DailySpecialOrdersCompleted_Result, kept as a separate type for the payments
	/// result.
	/// </summary>
	public class DailySpecialOrdersPayments_Result
	{
		private string _Item = string.Empty;
		public string Item
		{
			get { return _Item; }
			set { _Item = value; }
		}
		private Nullable<int> _Count;
		public Nullable<int> Count
		{
			get { return _Count; }
			set { _Count = value; }
		}
		private Nullable<decimal> _totals;
		public Nullable<decimal> totals
		{
			get { return _totals; }
			set { _totals = value; }
		}
	}
	/// <summary>
	/// Same three members again. Count and totals stay null until they are set.
	/// </summary>
	public class DailyUsedGunCredit_Result
	{
		private string _Item = string.Empty;
		public string Item
		{
			get { return _Item; }
			set { _Item = value; }
		}
		private Nullable<int> _Count;
		public Nullable<int> Count
		{
			get { return _Count; }
			set { _Count = value; }
		}
		private Nullable<decimal> _totals;
		public Nullable<decimal> totals
		{
			get { return _totals; }
			set { _totals = value; }
		}
	}
}
