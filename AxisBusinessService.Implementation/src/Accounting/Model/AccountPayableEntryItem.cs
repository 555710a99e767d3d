/*
 * Holds one accounts-payable entry line as a plain IAccountEntryItem property bag: account
 * identifiers, account name, amount, post type and account type, with no validation or behaviour.
 */
using AxisBusinessService.Accounting.Interfaces;
using AxisConstantLibrary;
using AxisConstantLibrary.Accounting;
using System;



namespace AxisBusinessService.Accounting.Model
{
    public class AccountPayableEntryItem : IAccountEntryItem
    { 

        #region IAccountEntryItem

        public string AccountingSystemAccountId { get; set; }
        public string SecondaryAccountingSystemId { get; set; }




        public Guid AccountingTypeAssociationId { get; set; } 


        public string AccountName { get; set; } 
        public decimal Amount { get; set; }
        public AccountPostType PostType { get; set; } 

        /// <summary>
        /// AccountTypeId is a bare int here, whereas AdjustmentItem exposes its account type as an
        /// enum.
        /// </summary>
        public int AccountTypeId { get; set; }

        #endregion
    }



}
