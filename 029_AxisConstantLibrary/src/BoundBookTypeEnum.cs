namespace AxisConstantLibrary
{
    public enum BoundBookTypeEnum
    {
        /// <summary>
        /// Explicit values are persisted; keep them when adding book kinds.
        /// </summary>
        NonNFA = 0,
        NFA = 1,
        Gunsmith = 2
    }
}
