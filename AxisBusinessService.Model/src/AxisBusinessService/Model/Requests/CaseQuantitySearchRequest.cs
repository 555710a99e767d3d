namespace AxisBusinessService.Model.Requests
{
    public class CaseQuantitySearchRequest
    {
        /// <summary>
        /// SearchBy is fixed at construction. Identifier and ExcludeActive can still change
        /// afterward. Without a search option the identifier is taken as a case UPC.
        /// </summary>
        public CaseQuantitySearchRequest(string identifier, CaseQuantitySearchOptions searchOptions = CaseQuantitySearchOptions.CaseUpc)
        {
            Identifier = identifier;
            SearchBy = searchOptions;
        }

        public CaseQuantitySearchOptions SearchBy { get; private set; }
        public string Identifier { get; set; }
        public bool ExcludeActive { get; set; }
    }
}
