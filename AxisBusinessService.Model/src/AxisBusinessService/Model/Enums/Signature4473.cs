/*
 * Kinds of 4473 signature, each with display text; Certification is zero and so is the default
 * value.
 */
using System.ComponentModel;

namespace AxisBusinessService.Model.Enums
{
    public enum Signature4473
    {
        [Description("Certification")] Certification = 0,
        [Description("Sellers")] Sellers = 1,
        [Description("Recertification")] Recertification = 2
    }
}
