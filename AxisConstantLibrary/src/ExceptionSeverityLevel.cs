using System.ComponentModel.DataAnnotations;

namespace AxisConstantLibrary
{
    /// <summary>
    /// Members are implicitly numbered in declaration order (UNKNOWN..FATAL are 0 to 3 in ascending
    /// severity). Reordering them changes stored values.
    /// </summary>
    public enum ExceptionSeverityLevel
    {
        UNKNOWN,
        WARN,
        ERROR,
        FATAL,
        /// <summary>
        /// A failure the application already handled (e.g. a known database, memory or transaction fault).
        /// </summary>
        Handled,
        /// <summary>
        /// A security failure; its error dialog is shown with a close button.
        /// </summary>
        HardSecurity
    }
}
