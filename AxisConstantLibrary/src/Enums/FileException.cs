/*
 * Outcome of a file access: none, not found, unauthorized, or a general failure.
 */
namespace AxisConstantLibrary.Enums
{
    public enum FileException
    {
        None,
        FileNotFoundException,
        UnAuthorizedException,
        General
    }
}
