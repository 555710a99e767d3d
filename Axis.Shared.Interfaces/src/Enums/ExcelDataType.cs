namespace Axis.Shared.Interfaces.Enums
{
    /// <summary>
    /// Kinds of value a spreadsheet column can be set to hold.
    /// </summary>
    public enum ExcelDataType
    {
        Boolean,
        Date,
        DateTime,
        Number,
        Text,
        Currency
    }
}
