/*
 * Byte-backed ranks for a customer identification, numbered from one.
 */
namespace Axis.Enterprise.Models.Enums
{
    public enum CustomerIdentificationType : byte
    {
        Primary = 1,
        Secondary = 2,
        Tertiary = 3
    }
}
