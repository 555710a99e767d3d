/*
 * Display labels for sales metrics, kept as compile-time constants so callers can compare and
 * select metrics by the same text they show.
 */
namespace UIModels.Constants {
	public static class SalesMetric {
		public const string WEIGHT = "Weight";
		public const string SALES_UNITS = "Sales Units";
		public const string SALES_DOLLARS = "Sales Dollars";
		public const string DAYS_OUT_OF_STOCK = "Days Out of Stock";
		public const string WEEKLY_AVG_SALES_UNITS = "Weekly Average Sales (Units)";
		public const string LOST_SALES_UNITS = "Lost Sales (Units)";
		public const string LOST_SALES_DOLLARS = "Lost Sales (Dollars)";
		public const string COGS = "COGS";

		/// <summary>
		/// Short forms kept exactly as shown, percent sign and dollar sign included.
		/// </summary>
		public const string GP_PERCENTILE = "GP%";
		public const string GP_DOLLARS = "GP$";
	}
}
