namespace Axis.Shared.Interfaces.Enums
{
    /// <summary>
    /// Print orientation of a worksheet page.
    /// </summary>
    public enum PageOrientation
    {
        Horizontal,
        Landscape
    }
}
