/*
 * Declares no members of its own; all of its data comes from BaseModel.
 */
namespace AxisBusinessService.Model.DataModels
{
    public class SerialUPCModel : BaseModel
    {
    }
}
