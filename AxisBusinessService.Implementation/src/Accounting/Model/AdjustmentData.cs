/*
 * Models one adjustment and its line items, deriving credit and debit totals and a balance check
 * from the items' DebitCredit values on every read instead of storing them. Nothing is cached, so
 * the totals follow any change to AdjustmentItems. The nested AdjustmentItem describes one line
 * and flags itself dirty whenever one of its tracked properties really changes value.
 */
using AxisBusinessService.Accounting.Interfaces;
using AxisConstantLibrary;
using AxisConstantLibrary.Accounting;
using System;
using System.Collections.Generic;
using System.Linq;
namespace AxisBusinessService.Accounting.Model
{
    public class AdjustmentData : IAdjustment
    {
        /// <summary>
        /// The list is created here so the totals work on a fresh instance; if AdjustmentItems is
        /// later set to null, reading any total throws.
        /// </summary>
        public AdjustmentData()
        {
            AdjustmentItems = new List<IAdjustmentItem>();
        }
        public Guid AdjustmentId { get; set; }
        public DateTime EntryDate { get; set; }
        public DateTime PostDate { get; set; }


        public string AdjustmentName { get; set; }
        public string CreatedEmployeeName { get; set; }
        public string Notes { get; set; }
        public JournalEntryPostStatus PostStatus { get; set; } 
        public List<IAdjustmentItem> AdjustmentItems { get; set; } 
        public decimal AdjustmentTotalCredits  {
            get {
                // With no items, DefaultIfEmpty supplies a single 0m, so the total is 0. Each item
                // needs a non-null DebitCredit or the projection throws. For example, credits of
                // 100 and 25.50 give 125.50.
                return  AdjustmentItems.Select(adi => adi.DebitCredit.Credit).DefaultIfEmpty().Sum();
            }
        }
        public decimal AdjustmentTotalDebits {
            get {
                return AdjustmentItems.Select(adi => adi.DebitCredit.Debit).DefaultIfEmpty().Sum();
            }
        }

        /// <summary>
        /// Reports only the debit side; once DebitCreditInBalance holds, this equals the credit
        /// total as well.
        /// </summary>
        public decimal AdjustmentTotalCalculated
        {
            get { return AdjustmentTotalDebits; }
        }

        /// <summary>
        /// Exact decimal equality with no rounding tolerance: debits 100.00 against credits 100.00
        /// balance, but 100.00 against 99.99 does not. An empty adjustment gives 0 == 0 and counts
        /// as balanced.
        /// </summary>
        public bool DebitCreditInBalance
        {
            get { return AdjustmentTotalCredits == AdjustmentTotalDebits; }
        }

        /// <summary>
        /// Each tracked setter returns early when the value is unchanged and otherwise stores it
        /// and sets IsDirty. Because IsDirty has a private setter and nothing in this class clears
        /// it, it stays true once set.
        /// </summary>
        public class AdjustmentItem : IAdjustmentItem
        {
            /// <summary>
            /// Despite its name, this field holds the AccountingAccountType enum that backs the
            /// AccountType property.
            /// </summary>
            private AccountingAccountType _accountTypeId;
            private Guid _accountingTypeAssociationId;
            private decimal _amount;
            private Guid _adjustmentItemId;
            private string _localSystemId;
            private AccountPostType _postType;
            #region IAdjustmentItem

            /// <summary>
            /// These four auto-properties are not change-tracked, so assigning Adjustment,
            /// CreatedEmployeeName, Notes or DebitCredit never marks the item dirty.
            /// </summary>
            public IAdjustment Adjustment { get; set; }
            public string CreatedEmployeeName { get; set; }
            public string Notes { get; set; }
            public IDebitCredit DebitCredit { get; set; }
            public bool IsDirty { get; private set; }

            public Guid AdjustmentItemId
            {
                get
                {
                    return _adjustmentItemId;
                }
                set
                {
                    // The early return means assigning the same Guid again leaves IsDirty
                    // untouched.
                    if (_adjustmentItemId == value)
                    {
                        return;
                    }
                    _adjustmentItemId = value;
                    IsDirty = true;
                }
            }

            public Guid AccountingTypeAssociationId
            {
                get
                {
                    return _accountingTypeAssociationId;
                }
                set
                {
                    if (_accountingTypeAssociationId == value)
                    {
                        return;
                    }
                    _accountingTypeAssociationId = value;
                    IsDirty = true;
                }
            }
          
            public AccountPostType PostType
            {
                get
                {
                    return _postType;
                }
                set
                {
                    if (_postType == value)
                    {
                        return;
                    }
                    _postType = value;
                    IsDirty = true;
                }
            }

            public decimal Amount
            {
                get
                {
                    return _amount;
                }
                set
                {
                    if (_amount == value)
                    {
                        return;
                    }
                    _amount = value;
                    IsDirty = true;
                }
            }

            public string LocalSystemId
            {
                get
                {
                    return _localSystemId;
                }
                set
                {
                    // Strings compare by value, so null to null is no change, but null to an empty
                    // string counts as a change and sets IsDirty.
                    if (_localSystemId == value)
                    {
                        return;
                    }
                    _localSystemId = value;
                    IsDirty = true;
                }
            }

            public AccountingAccountType AccountType
            {
                get
                {
                    return _accountTypeId;
                }
                set
                {
                    if (_accountTypeId == value)
                    {
                        return;
                    }
                    _accountTypeId = value;
                    IsDirty = true;
                }
            }

            #endregion

        }
    }
    
}
