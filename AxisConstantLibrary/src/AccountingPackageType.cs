/*
 * Byte-backed enum naming the accounting package in use, defaulting to None.
 */
namespace AxisConstantLibrary
{
    public enum AccountingPackageType : byte { None, QuickBooks }
}
