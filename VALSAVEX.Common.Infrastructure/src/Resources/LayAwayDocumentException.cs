namespace VALSAVEX.Common.Infrastructure.Resources
{
    using System;

    /// <summary>
    /// Represents an exception thrown with respect to a layaway document.
    /// </summary>
    public class LayawayDocumentException : Exception
    {
        /// <summary>
        /// <see cref="LayawayDocumentException"/>
        /// </summary>
        public LayawayDocumentException()
        {
        }

        /// <summary>
        /// <see cref="LayawayDocumentException"/>
        /// </summary>
        public LayawayDocumentException(string message) : base(message)
        {
        }

        /// <summary>
        /// <see cref="LayawayDocumentException"/>
        /// </summary>
        public LayawayDocumentException(string message, Exception innerException) : base(message, innerException)
        {

        }
    }
}
