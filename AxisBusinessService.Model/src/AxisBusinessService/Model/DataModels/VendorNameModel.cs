/*
 * Pairs a vendor id with its name and nothing else.
 */
namespace AxisBusinessService.Model.DataModels
{
    public class VendorNameModel
    {
        public int VendorID { get; set; }
        public string VendorName { get; set; }
    }
}
