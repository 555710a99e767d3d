/*
 * Portrait is declared first, so it is value 0 and default(PageOrientation).
 */
namespace Axis.WPF.Common.Enums
{
    public enum PageOrientation
    {
        Portrait, // Default
        Landscape
    }
}
