namespace AxisBaseEntityModel
{
    /// <summary>
    /// An entity that runs its own work just before it is inserted.
    /// </summary>
    public interface IEntityCreateEvents
    {
        /// <summary>
        /// Called before the entity is inserted.
        /// </summary>
        void RaiseBeforeInserting();
    }
}
