/*
 * Adds a single Name to BaseModel for a standard term entry.
 */
namespace AxisBusinessService.Model.DataModels
{
    public class StandardTermModel : BaseModel
    {
        public string Name { get; set; }
    }
}
