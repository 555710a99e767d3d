namespace AxisConstantLibrary.Qualifiers
{
    /// <summary>
    /// The kind of accounting period a starting date is counted back in (e.g. twelve five-week
    /// periods for the items-sold turn report).
    /// </summary>
    public enum AccountDateQualifier
    {
        FiveWeek
    }
}
