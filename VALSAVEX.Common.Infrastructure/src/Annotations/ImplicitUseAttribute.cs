/*
 * Flag enums describing how a symbol is used implicitly and which targets that applies to; the
 * values are powers of two, so they combine with bitwise OR.
 */
namespace VALSAVEX.Common.Infrastructure.Annotations
{
    [System.Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Combines three flags: 1 | 2 | 4 = 7.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
        Access = 1,
        Assign = 2,
        InstantiatedWithFixedConstructorSignature = 4,
        InstantiatedNoFixedConstructorSignature =8,
    }

    [System.Flags]
    public enum ImplicitUseTargetFlags
    {
        Default=Itself,
        Itself=1,
        Members=2,
        WithMembers = Itself | Members
    }
}
