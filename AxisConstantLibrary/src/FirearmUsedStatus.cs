/*
 * Condition labels New and Used, held as constants on a struct.
 */
namespace AxisConstantLibrary
{
    public struct FirearmUsedStatus
    {
        public const string NEW = "New";
        public const string USED = "Used";
    }
}
