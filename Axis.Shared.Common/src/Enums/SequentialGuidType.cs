namespace Axis.Shared.Common.Enums
{
    /// <summary>
    /// The sequential <see cref="System.Guid"/> type.
    /// </summary>
    public enum SequentialGuidType
    {
        /// <summary>
        /// The SQL Server type.
        /// </summary>
        /// <remarks>This is incompatible with other types of databases.</remarks>
        SequentialAsString,

        /// <summary>
        /// The binary type.
        /// </summary>
        SequentialAsBinary,

        /// <summary>
        /// The end type.
        /// </summary>
        SequentialAtEnd
    }
}
