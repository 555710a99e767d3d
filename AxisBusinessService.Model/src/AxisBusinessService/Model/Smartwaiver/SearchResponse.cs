/*
 * Public-field container pairing version, id, ts and type with a list of Waiver search results.
 */
using System.Collections.Generic;

namespace AxisBusinessService.Model.Smartwaiver
{
    public class SearchResponse
    {
        public int version;
        public string id;
        public string ts;
        public string type;
        public List<Waiver> search_results;
    }
}
