/*
 * Client, merchant key and user credentials placed in an admin body's HEADER element.
 */
namespace AxisCommonModel.Payware.RequestObjects
{
    public class AdminBodyHeader
    {
        public string Client_ID { get; set; }

        public string MERCHANTKEY { get; set; }

        public string USERID { get; set; }

        public string USERPWD { get; set; }
    }
}
