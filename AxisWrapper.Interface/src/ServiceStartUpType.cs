namespace AxisWrapper.Interface
{
    /// <summary>
    /// StartUp Type of a Windows service. The member names are sent as the start mode of
    /// Win32_Service.ChangeStartMode, so they must stay the names it accepts.
    /// </summary>
    public enum ServiceStartUpType
    {
        Automatic,
        Manual,
        Disabled
    }
}
