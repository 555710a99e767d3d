/*
 * A single read-write selection flag; IDescriptorModel declares the same member separately.
 */
namespace AxisCommonModel.Interfaces
{
    public interface ISelected
    {
        bool IsSelected { get; set; }
    }
}
