// Stands in for NServiceBus 5's PersistenceDefinition and InMemoryPersistence (NServiceBus.Core.dll).
namespace NServiceBus
{
    /// <summary>
    /// Base of the storage choices a bus can be given.
    /// </summary>
    public abstract class PersistenceDefinition
    {
    }

    /// <summary>
    /// Keeps the bus's state in memory only.
    /// </summary>
    public class InMemoryPersistence : PersistenceDefinition
    {
    }
}
