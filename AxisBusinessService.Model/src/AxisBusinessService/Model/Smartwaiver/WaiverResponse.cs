/*
 * Holds a list of Waiver entries in waivers, with version, id, ts and type fields.
 */
using System.Collections.Generic;

namespace AxisBusinessService.Model.Smartwaiver
{
    public class WaiverResponse
    {
        public int version;
        public string id;
        public string ts;
        public string type;
        public List<Waiver> waivers;
    }
}
