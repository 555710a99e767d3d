namespace VALSAVEX.Common.Infrastructure.Interfaces
{
    /// <summary>
    /// Interface that provides reset function
    /// This interface can be used for controls who need to provide reset function.such as controls used in UserControl object
    /// </summary>
    public interface IResettable
    {
        /// <summary>
        /// Returns the control to its initial state.
        /// </summary>
        void Reset();
    }
}
