/*
 * Short-backed firearm document kinds 1 and 2, with display names 3310_4 and 3310_12.
 */
using System.ComponentModel.DataAnnotations;

namespace AxisConstantLibrary
{
    public enum FirearmDocumentType : short
    {
        [Display(Name = "3310_4")]
        Document33104 = 1,
        [Display(Name = "3310_12")]
        Document33112 = 2,
    }
}
