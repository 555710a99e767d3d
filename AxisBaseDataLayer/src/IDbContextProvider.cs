namespace AxisBaseDataLayer
{
    /// <summary>
    /// Hands out a data context.
    /// </summary>
    public interface IDbContextProvider
    {
        IDbContext ResolveDBContext();
    }
}
