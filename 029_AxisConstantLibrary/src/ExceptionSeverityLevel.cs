using System.ComponentModel.DataAnnotations;

namespace AxisConstantLibrary
{
    /// <summary>
    /// Members are implicitly numbered 0 to 3 in ascending severity. Reordering them changes stored
    /// values.
    /// </summary>
    public enum ExceptionSeverityLevel
    {
        UNKNOWN,
        WARN,
        ERROR,
        FATAL
    }
}
