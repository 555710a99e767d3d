/*
 * Sequential GUID layouts: as string, as binary, or at end, numbered 0 to 2.
 */
namespace AxisConstantLibrary
{
    public enum SequentialGuidType
    {
        SequentialAsString = 0,
        SequentialAsBinary = 1,
        SequentialAtEnd = 2
    }
}
