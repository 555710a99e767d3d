/*
 * Carries one Waiver alongside the version, id, ts and type fields.
 */
namespace AxisBusinessService.Model.Smartwaiver
{
    public class SingleWaiverResponse
    {
        public int version;
        public string id;
        public string ts;
        public string type;
        public Waiver waiver;
    }
}
