/*
 * Key/value string pair that FFL models hold in their AdditionalParams list.
 */
namespace Axis.API.ENicsCheck.Core.Models
{
    public class ENicsAdditionalParam
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
