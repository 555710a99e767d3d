/*
 * Names one changed property of a synced entity, with a text value.
 */
namespace TALLARIO.DataLayer.DataSync
{
    public class DataSyncProperty
    {
        public string PropertyName { get; set; }

        public string Value { get; set; }
    }
}
