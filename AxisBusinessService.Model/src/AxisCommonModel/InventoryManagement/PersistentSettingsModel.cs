/*
 * Plain record pairing a persistence key and description with settings stored as serialized text,
 * plus a deletable flag.
 */
namespace AxisCommonModel.InventoryManagement {
	public class PersistentSettingsModel {
		public long PersistentSettingsID { get; set; }
		public string PersistenceKey { get; set; }
		public string Description { get; set; }
		public string SerializedSettings { get; set; }
		public bool CanDelete { get; set; }
	}
}
