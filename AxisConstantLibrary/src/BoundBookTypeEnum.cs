namespace AxisConstantLibrary
{
    public enum BoundBookTypeEnum
    {
        /// <summary>
        /// Explicit values are persisted; keep them when adding book kinds.
        /// </summary>
        NonNFA = 0,
        NFA = 1,
        Gunsmith = 2,
        /// <summary>
        /// Both NFA and non-NFA firearms (a query filter).
        /// </summary>
        Both = 3
    }
}
