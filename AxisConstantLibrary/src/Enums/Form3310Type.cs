using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace AxisConstantLibrary.Enums
{
    /// <summary>
    /// Form3310Type - 
    /// </summary>
    public enum Form3310Type
    {
        /// <summary>
        /// Document None
        /// </summary>
        [Description("None")]
        None = 0,
        /// <summary>
        /// Document Four
        /// </summary>
        [Description("Four")]
        Four = 4,
        /// <summary>
        /// Document Twelve
        /// </summary>
        [Description("Twelve")]
        Twelve = 12,
    }
}
