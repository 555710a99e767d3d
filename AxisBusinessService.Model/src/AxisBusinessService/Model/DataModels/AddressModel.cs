/*
 * Plain address record with an integer ID, a type label, two street lines, city, state, country,
 * zip and a preferred-address flag; it holds no logic.
 */
namespace AxisBusinessService.Model.DataModels
{
    public class AddressModel
    {
        public int AddressID { get; set; }
        public string AddressType { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string AddressCity { get; set; }
        public string AddressState { get; set; }
        public string AddressCountry { get; set; }
        public string AddressZip { get; set; }
        public bool IsPreferredAddress { get; set; }
    }
}
