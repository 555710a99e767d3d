/*
 * Holds one adjustment entry line as a plain IAccountEntryItem property bag, with the same members
 * as AccountPayableEntryItem: account identifiers, name, amount, post type and an integer account
 * type, all freely settable without validation.
 */
using AxisBusinessService.Accounting.Interfaces;
using AxisConstantLibrary;
using AxisConstantLibrary.Accounting;
using System;



namespace AxisBusinessService.Accounting.Model
{
    public class AdjustmentEntryItem : IAccountEntryItem
    { 


        #region IAccountEntryItem

        public string AccountingSystemAccountId { get; set; }
        public string SecondaryAccountingSystemId { get; set; }




        public Guid AccountingTypeAssociationId { get; set; } 


        public string AccountName { get; set; } 
        public decimal Amount { get; set; }
        public AccountPostType PostType { get; set; } 

        public int AccountTypeId { get; set; }

        #endregion
    }



}
