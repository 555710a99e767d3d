using System;
using Dortador.Common.EntityFramework.Entities;
using AxisConstantLibrary.Accounting;
using AxisConstantLibrary.Accounting.Interfaces;

namespace Dortador.Entity.Deployment.Entities
{
    /// <summary>
    ///     One general ledger line of Accounting.GlPostingItem; mapped by GlPostItemConfig.
    /// </summary>
    public class GlPostingItem : BaseDortadorEntity, IGlPostingItem
    {
        public Guid GlPostingItemId { get; set; }

        public Guid? GlPostingId { get; set; }

        public Guid? AccountingTypeAssociationId { get; set; }

        public byte? AccountTypeId { get; set; }

        public byte PostType { get; set; }

        public decimal Amount { get; set; }

        public string LocalSystemId { get; set; }

        /// <summary>
        ///     PostType read and written as <see cref="AccountPostType" />; not mapped itself, so the
        ///     value is stored through PostType.
        /// </summary>
        public AccountPostType PostingType
        {
            get { return (AccountPostType)PostType; }
            set { PostType = (byte)value; }
        }
    }
}
