/*
 * A customer's role in a merge: none, primary, duplicate, or marked not duplicate.
 */
namespace AxisConstantLibrary.Enums
{
    public enum CustomerMergeTypeEnum
    {
        None = 0,
        IsPrimary =1,
        IsDuplicate = 2,
        IsNotDuplicate = 3
    }
}
