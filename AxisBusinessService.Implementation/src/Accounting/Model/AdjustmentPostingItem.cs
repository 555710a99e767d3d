using System;
using AxisConstantLibrary.Accounting;
using AxisConstantLibrary.Accounting.Interfaces;

namespace AxisBusinessService.Accounting.Model
{
    /// <summary>
    /// An adjustment line with the account mapping found for it, ready to be stored.
    /// </summary>
    public class AdjustmentPostingItem : IAdjustmentPostingItem
    {
        public Guid AdjustmentItemId { get; set; }
        public Guid adjustmentID { get; set; }
        public Guid? AccountingTypeAssociationId { get; set; }
        public byte? AccountTypeId { get; set; }
        public byte PostType { get; set; }
        public decimal Amount { get; set; }
        public string LocalSystemId { get; set; }

        /// <summary>
        /// PostType read and written as <see cref="AccountPostType"/>.
        /// </summary>
        public AccountPostType PostingType
        {
            get { return (AccountPostType)PostType; }
            set { PostType = (byte)value; }
        }
    }
}
