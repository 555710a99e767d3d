/*
 * Names four ways to combine several booleans: all true, all false, any true and any false.
 */
namespace VALSAVEX.Common.Infrastructure
{
    public enum MultiBoolTypeEnum
    {
        AllTrue,
        AllFalse,
        AnyTrue,
        AnyFalse
    }
}
