/*
 * Base electronic method record: id, integer method type, name and raw communication settings
 * text.
 */
namespace AxisBusinessService.Model.DataModels
{
    public class ElectronicMethodModelBase
    {
        public long ElectronicMethodID { get; set; }
        public int MethodType { get; set; }
        public string MethodName { get; set; }
        public string CommunicationSettings { get; set; }
    }
}
