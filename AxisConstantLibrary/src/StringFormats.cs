/*
 * Composite formats for String.Format; for example, DecimalFormat renders 3.14159 as 3.14, while
 * currency, percent and time output follow the current culture.
 */
namespace AxisConstantLibrary
{
    public static class StringFormats
    {
        public const string DateFormat = "{0:MM/dd/yyyy}";
        public const string TimeFormat = "{0:t}";
        public const string CurrencyFormat = "{0:C}";
        public const string PercentFormat = "{0:P2}";
        public const string DecimalFormat = "{0:0.00}";
    }
}
