/*
 * Pairs a customer note type with its display text. The byte-backed note types take implicit
 * values 0 to 2, so reordering them changes their numbers.
 */
using System.ComponentModel;

namespace Axis.Shared.Common.Enums
{
    public class CustomerNoteItems
    {
        public CustomerNoteTypeEnum NoteType { get; set; }

        public string Display { get; set; }
    }

    public enum CustomerNoteTypeEnum : byte
    {
        [Description("General")]
        General,

        [Description("Warning")]
        Warning,

        [Description("Prohibit")]
        Prohibit
    }
}
