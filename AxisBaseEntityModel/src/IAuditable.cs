namespace AxisBaseEntityModel
{
    /// <summary>
    /// Marks an entity whose column changes are written to the audit log on save.
    /// </summary>
    public interface IAuditable
    {
    }
}
