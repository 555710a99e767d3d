/*
 * Request pieces for the Smartwaiver v4 REST API: paths appended to Url, the name of the header
 * that carries the API key, and search parameter names.
 */
namespace Axis.Shared.Common.Constants
{
    public class SmartwaiverConstantV4
    {
        #region Api Request Path Params
        public const string Url = "https://api.smartwaiver.com";
        public const string Waivers = "/v4/waivers";
        /// <summary>
        /// {0} is the waiver id, and pdf=false is fixed into the query.
        /// </summary>
        public const string Waiver = "/v4/waivers/{0}?pdf=false";
        public const string HeaderKey = "sw-api-key";
        public const string SearchRequest = "/v4/search";
        /// <summary>
        /// {0} fills the path segment after /v4/search, and {1} takes the page number.
        /// </summary>
        public const string SearchRequestPages = "/v4/search/{0}/results?page={1}";
        public const string OpenPdfUrl = "https://www.smartwaiver.com/openinconsole/{0}";
        #endregion

        #region Search Parameters
        public const string FromDate = "fromDts";
        public const string FirstName = "firstName";
        public const string LastName = "lastName";
        #endregion
    }
}
