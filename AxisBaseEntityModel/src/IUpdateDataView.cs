namespace AxisBaseEntityModel
{
    /// <summary>
    /// Marks a view class that maps only some columns of a table, so an update touches just those.
    /// </summary>
    public interface IUpdateDataView
    {
    }
}
