/*
 * Byte-backed direction of a posting line: credit is 0, debit is 1.
 */
namespace AxisConstantLibrary.Accounting
{
    public enum AccountPostType : byte
    {
        Credit = 0,
        Debit = 1,
    }
}
