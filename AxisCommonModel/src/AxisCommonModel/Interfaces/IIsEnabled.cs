namespace AxisCommonModel.Interfaces
{
    /// <summary>
    /// Lets callers check enablement without knowing the concrete type.
    /// </summary>
    public interface IIsEnabled
    {
        /// <summary>
        /// Supports logic to determine any action to be made. An object With IsEnable of false indicates that the instance 
        /// should be disabled.
        /// </summary>
        bool IsEnabled { get; }
    }
}
