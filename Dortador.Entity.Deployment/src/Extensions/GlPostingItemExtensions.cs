using Dortador.Entity.Deployment.Entities;

namespace Dortador.Entity.Deployment.Extensions
{
    /// <summary>
    ///     Helpers for <see cref="GlPostingItem" /> entities.
    /// </summary>
    public static class GlPostingItemExtensions
    {
        /// <summary>
        ///     Copies the values a changed line carries onto the stored line. The key is kept, and
        ///     a value the changes leave unset (null) keeps the stored one.
        /// </summary>
        /// <param name="current">The stored line.</param>
        /// <param name="changes">The line holding the changes.</param>
        public static void UpdateCurrentWithChanges(this GlPostingItem current, GlPostingItem changes)
        {
            current.GlPostingId = changes.GlPostingId ?? current.GlPostingId;
            current.AccountingTypeAssociationId = changes.AccountingTypeAssociationId ?? current.AccountingTypeAssociationId;
            current.AccountTypeId = changes.AccountTypeId ?? current.AccountTypeId;
            current.LocalSystemId = changes.LocalSystemId ?? current.LocalSystemId;
            current.PostType = changes.PostType;
            current.Amount = changes.Amount;
        }
    }
}
