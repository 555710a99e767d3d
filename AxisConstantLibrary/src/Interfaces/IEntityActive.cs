/*
 * Active flag shared by entities that can be switched on or off.
 */
namespace AxisConstantLibrary.Interfaces
{
    public interface IEntityActive
    {
        bool Active { get; set; }
    }
}
