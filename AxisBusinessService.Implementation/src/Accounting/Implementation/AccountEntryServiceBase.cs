/*
 * Builds accounting entry items from general-ledger items or from mapped accounts, and collects
 * local ids that have no account mapping. The lookup data (payment types, user-defined payment
 * types, the current account type associations and the accounting service) is fetched on first use
 * through the service locator and cached on the instance. FindAccountAssociationType resolves an
 * association, switching the undefined department id to the Unassigned account type, and records a
 * deduplicated missing-mapping entry when no association matches. FindAccount checks that a mapped
 * account exists and is active. The CreateEntryItem overloads build AccountPayableEntryItem
 * instances named after departments, tax types, payment types or fixed local ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AxisBusinessService.Accounting.Interfaces;
using AxisBaseBusinessService.Implementation;
using AxisBaseDataService.Interfaces;
using AxisConstantLibrary;
using static AxisExceptionTypes.Accounting.MissingMappingException;
using AxisExceptionTypes;
using TALLARIO.DataLayer;
using AxisBusinessService.Accounting.Model;
using AxisConstantLibrary.Accounting.Interfaces;
using Dortador.Entity.Deployment.Entities;
using Department = Dortador.Entity.Deployment.Entities.Department;

namespace AxisBusinessService.Accounting.Implementation
{   
	/// <summary>
	/// Shared base for entry services: everything except GetNewEntryItem is implemented here on top
	/// of the cached lookup data.
	/// </summary>
	public abstract class AccountEntryServiceBase : BusinessServiceBase
    {
        /// <summary>
        /// Filled once by AccountTypeAssociationList and never reset, so the mapping is read once
        /// per instance.
        /// </summary>
        private ICollection<IAccountTypeAssociation> _accountTypeAssociations = null;
        private IList<PaymentType> _paymentTypes = null;
        private IList<PaymentTypeUserDefined> _userDefinedPaymentTypes = null;

        private IAccountingService _accountingService;

        protected abstract IAccountEntryItem GetNewEntryItem();

        /// <summary>
        /// Loads all payment types on the first get and keeps the list. Assigning a list replaces
        /// the cache, and assigning null makes the next get reload from storage.
        /// </summary>
        public IList<PaymentType> PaymentTypes
        {
            get
            {
                if(_paymentTypes != null)
                {
                    return _paymentTypes;
                }
                using (var dataAccessService = ServiceLocator.GetInstance<IDataAccessService>())
                {
                    _paymentTypes = dataAccessService.All<PaymentType>().ToList();

                }
                return _paymentTypes;
            }
            set
            {
                _paymentTypes = value;
            }
        }

        /// <summary>
        /// Same lazy caching as PaymentTypes, for user-defined payment types.
        /// </summary>
        public IList<PaymentTypeUserDefined> UserDefinedPaymentTypes
        {
            get
            {
                if (_userDefinedPaymentTypes != null)
                {
                    return _userDefinedPaymentTypes;
                }
                using (var dataAccessService = ServiceLocator.GetInstance<IDataAccessService>())
                {
                    _userDefinedPaymentTypes = dataAccessService.All<PaymentTypeUserDefined>().ToList();

                }
                return _userDefinedPaymentTypes;
            }
            set
            {
                _userDefinedPaymentTypes = value;
            }
        }
        /// <summary>
        /// Read-only cache of the current account mapping, taken from the accounting service on
        /// first use.
        /// </summary>
        protected ICollection<IAccountTypeAssociation> AccountTypeAssociationList
        {
            get
            {
                if (_accountTypeAssociations == null)
                {
                    _accountTypeAssociations = AccountingService.GetCurrentAccountingAccountMapping();
                }
                return _accountTypeAssociations;
            }
        }

        /// <summary>
        /// Resolved once through the service locator and reused afterwards.
        /// </summary>
        protected IAccountingService AccountingService
        {
            get
            {
                return _accountingService ?? (_accountingService = ServiceLocator.GetInstance<IAccountingService>());
            }
        }

        /// <summary>
        /// Maps CostOfGoodsSold, Inventory and Sales to their Unassigned counterparts; any other type is
        /// returned unchanged.
        /// </summary>
        private static AccountingAccountType GetUnAppliedType(AccountingAccountType type)
        {
            switch (type)
            {
                case AccountingAccountType.CostOfGoodsSold:
                    return AccountingAccountType.UnassignedCostOfGoodsSold;
                case AccountingAccountType.Inventory:
                    return AccountingAccountType.UnassignedInventory;
                case AccountingAccountType.Sales:
                    return AccountingAccountType.UnassignedSales;
            }
            return type;

        }

        /// <summary>
        /// Matches a local account with the accounting system id using the passed in values.
        /// </summary>
        protected IAccountTypeAssociation ResolveAssociationType(ref AccountingAccountType type, string localSystemId, string replacementString, out AxisExceptionTypes.Accounting.MissingMappingException.MisssingMappingInformation missingMap)
        {
            missingMap = new MisssingMappingInformation();
            // The undefined department id ("DEPARTMENT-0") switches the type to its Unassigned
            // form, for example Sales to UnassignedSales. Because type is passed by ref, the
            // caller sees the changed type too.
            if (localSystemId == AccountingHelper.UndefinedLocalSystemId)
            {
                type = GetUnAppliedType(type);
            }
            var accountTypeAssociation = AccountingService.GetAccountTypeAssociationBySubtype(AccountTypeAssociationList, type, localSystemId);
            if (accountTypeAssociation == null)
            {
                // The id is upper-cased, replacementString is removed and the rest is parsed. For
                // example, "department-12" with "DEPARTMENT-" gives 12. A result of 0 means the
                // rest was not numeric or was 0, so the raw id is kept in Name instead.
                missingMap.Id = GetMissingId(localSystemId, replacementString);
                if (missingMap.Id == 0)
                {
                    missingMap.Name = localSystemId;
                }
            }
            // Null means no mapping. missingMap then carries only Id or Name, and AccountType is
            // left for AddMissingMapToCollection to fill.
            return accountTypeAssociation;
        }

        /// <summary>
        /// Returns null when no account list is given. Otherwise the mapped id must be in the list,
        /// and the account must be active unless the entry is already posted; either failure throws
        /// BusinessServiceException.
        /// </summary>
        protected IAccount FindAccount(IEnumerable<IAccount> accounts, string accountId, bool isEntryPosted = false)
        {
            // If we enter here the mapping exists but not the account on the accounting system.
            if (accounts != null)
            {
                var account = accounts.FirstOrDefault(a => a.Id == accountId);
                if (account == null)
                {
                    throw new AxisExceptionTypes.BusinessServiceException("Previously mapped account missing in the accounting system.");
                }
                if (!isEntryPosted && !account.Active)
                {
                    throw new AxisExceptionTypes.BusinessServiceException("Previously mapped " + account.Name + " account is inactive in the accounting system.");
                }
                return account;
            }
            return null;
        }

        /// <summary>
        /// Creates an Ap or non-accounting system entry item
        /// </summary>
        protected IAccountEntryItem CreateEntryItem(IGeneralLedgerItem glItem, IEnumerable<Department> departments = null, string replacementString = "")
        {
            var localSystemId = 0;
            var senderName = "";

            // A fixed set of local ids gets a literal sender name and skips the lookups below; for
            // example, "4200" gives "Paid Out".
            switch (glItem.LocalSystemId)
            {
                case "1100":
                    senderName = "Special Order";
                    break;
                case "1000":
                    senderName = "Layaway";
                    break;
                case "1200":
                    senderName = "Work Order";
                    break;
                case "11":
                    senderName = "Deposit";
                    break;
                case "5":
                    senderName = "Gift Card";
                    break;
                case "4200":
                    senderName = "Paid Out";
                    break;
                case "12":
                    senderName = "Consignment";
                    break;
                case "6":
                    senderName = "House Account";
                    break;
            }

            // The lookup by account type runs only when no fixed name matched and a replacement
            // string is given. The numeric id is what remains after removing replacementString, or
            // 0 if that is not an integer.
            if (senderName.Length == 0 && replacementString.Length != 0)
            {
                localSystemId = AccountingHelper.GetLocalSystemId(replacementString, glItem.LocalSystemId);
                if (glItem != null)
                {
                    switch (glItem.AccountType)
                    {
                            case AccountingAccountType.CostOfGoodsSold:
                            case AccountingAccountType.Inventory:
                            case AccountingAccountType.Sales:
                            {
                                if (departments != null)
                                {
                                    // GetDepartmentName returns null when no department has the
                                    // id, which leaves a name such as "COGS - " with nothing after
                                    // the dash.
                                    senderName = GetDepartmentName(departments, localSystemId);
                                }
                                break;
                            }
                            case AccountingAccountType.SalesTax:
                            {
                                senderName = GetSalesTax(localSystemId);
                                break;
                            }
                            case AccountingAccountType.Payment:
                            {
                                // The raw local id is passed rather than the parsed number,
                                // because user-defined payment types are recognised by a marker
                                // inside it.
                                senderName = GetPaymentTypeName(glItem.LocalSystemId, replacementString);
                                break;
                            }
                    }
                }
            }

            // The accounting ids stay empty because this item has no association. CostOfGoodsSold
            // gives "COGS - " plus the sender name, and Sales or Inventory give the enum name plus
            // the sender, for example "Sales - Shoes". The three Unassigned types give fixed "...
            // - UNDEFINED" names, and every other type uses the sender name alone.
            var item = new AccountPayableEntryItem
            {
                AccountingSystemAccountId = null,
                SecondaryAccountingSystemId = null,
                AccountingTypeAssociationId = Guid.Empty,
                Amount = AccountingHelper.GetAmountFromDebitCreditObject(glItem.DebitCredit),
                AccountName =
                    glItem != null
                        ? glItem.AccountType == AccountingAccountType.CostOfGoodsSold ||
                          glItem.AccountType == AccountingAccountType.Sales ||
                          glItem.AccountType == AccountingAccountType.Inventory ||
                          glItem.AccountType == AccountingAccountType.UnassignedCostOfGoodsSold ||
                          glItem.AccountType == AccountingAccountType.UnassignedSales ||
                          glItem.AccountType == AccountingAccountType.UnassignedInventory
                            ? glItem.AccountType == AccountingAccountType.CostOfGoodsSold
                                ? "COGS - " + senderName
                                : glItem.AccountType == AccountingAccountType.UnassignedCostOfGoodsSold ? "COGS - UNDEFINED" : 
                                glItem.AccountType == AccountingAccountType.UnassignedSales ? "Sales - UNDEFINED" :
                                    glItem.AccountType == AccountingAccountType.UnassignedInventory ? "Inventory - UNDEFINED" :
                                    glItem.AccountType + " - " + senderName
                            : senderName
                        : senderName,
                PostType = AccountingHelper.GetPostTypeFromDebitCreditObject(glItem.DebitCredit),
                AccountTypeId = (byte)(glItem != null ? glItem.AccountType : AccountingAccountType.Unknown)
            };


            return item;
        }

        /// <summary>
        /// Creates an AP or non-accounting system entry item
        /// </summary>
        protected IAccountEntryItem CreateEntryItem(IAccount account, IAccountTypeAssociation accountTypeAssociation, IDebitCredit debitCredit, string itemDepatment = "", string localSystemId="")
        {

            // The ids fall back to an empty string and Guid.Empty when there is no association.
            // The name is the account's full name, or a special AP name from GetApSpecialTypes
            // when no account is given.
            var item = new AccountPayableEntryItem
            {
                AccountingSystemAccountId = accountTypeAssociation != null ? accountTypeAssociation.AccountingSystemId : "",
                SecondaryAccountingSystemId = accountTypeAssociation != null ? accountTypeAssociation.SecondaryAccountingSystemId : "",
                AccountingTypeAssociationId = accountTypeAssociation == null ? Guid.Empty : accountTypeAssociation.AccountingTypeAssociationId,
                Amount = AccountingHelper.GetAmountFromDebitCreditObject(debitCredit),
                AccountName = account != null ? account.AccountFullName : GetApSpecialTypes(accountTypeAssociation,localSystemId,itemDepatment),
                PostType = AccountingHelper.GetPostTypeFromDebitCreditObject(debitCredit)
                
            };
            return item;
        }

        /// <summary>
        /// The association's local id takes precedence over the localSystemId argument. Three fixed
        /// ids map to Shipping, Discount and Adjustment, and anything else gets the department
        /// prefixed with "Inventory - " unless that prefix is already there. For example,
        /// department "Shoes" with id "9" gives "Inventory - Shoes". itemDepartment must not be
        /// null, since Contains is called on it.
        /// </summary>
        protected string GetApSpecialTypes(IAccountTypeAssociation accountTypeAssociation, string localSystemId, string itemDepartment = "")
        {
            var accountName = "";
            if (!itemDepartment.Contains("Inventory -"))
            {
                itemDepartment = "Inventory - " + itemDepartment;
            }
                switch (accountTypeAssociation != null ? accountTypeAssociation.LocalSystemId : localSystemId)
                {
                    case "4000":
                        accountName = "Shipping";
                        break;
                     case "4100":
                        accountName = "Discount";
                        break;
                     case "4400":
                        accountName = "Adjustment";
                        break;
                    default:
                        accountName = itemDepartment;
                        break;
                }

            return accountName;
        }

        /// <summary>
        /// Returns null when no cached association has that id.
        /// </summary>
        protected IAccountTypeAssociation FindAccountAssociationTypeById(Guid accountAssociationTypeId)
        {
            return AccountTypeAssociationList.FirstOrDefault(ata => ata.AccountingTypeAssociationId == accountAssociationTypeId);
        }

        /// <summary>
        /// Returns the association or null. A miss is recorded in missingMaps only when an
        /// accounting package is configured; with package None, null is returned and nothing is
        /// recorded.
        /// </summary>
        protected IAccountTypeAssociation FindAccountAssociationType(AccountingAccountType type, string localSystemId, ICollection<MisssingMappingInformation> missingMaps, IEnumerable<Department> departments, string replacementString)
        {
            MisssingMappingInformation missingMap;
            var accountTypeAssociation = ResolveAssociationType(ref type, localSystemId, replacementString, out missingMap);
            if (accountTypeAssociation == null && AccountingService.AccountingPackage != AccountingPackageType.None)
            {
              // type may already be the Unassigned form set by ResolveAssociationType, which
              // changes the name lookup below.
              AddMissingMapToCollection(missingMaps, missingMap, departments, type, replacementString);
              return null;
            }
            return accountTypeAssociation;
        }

        /// <summary>
        /// Completes the missing map's AccountType and Name and adds it, unless an entry with the
        /// same name and type name exists. This way each unmapped department, tax type or payment
        /// type is reported once, however many items hit it.
        /// </summary>
        public void AddMissingMapToCollection(ICollection<MisssingMappingInformation> missingMaps, MisssingMappingInformation missingMap, IEnumerable<Department> departments, AccountingAccountType type, string replacementString)
        {
          var name = string.Empty;

          switch (type) 
          {
            case AccountingAccountType.CostOfGoodsSold:
            case AccountingAccountType.Inventory:
            case AccountingAccountType.Sales:
            {
              // missingMap.Id is the parsed local id, 0 when it was not numeric. departments must
              // not be null here, because it is queried without a check.
              name = GetDepartmentName(departments, missingMap.Id);
              break;
            }
            case AccountingAccountType.SalesTax:
            {
              name = GetSalesTax(missingMap.Id);
              break;
            }
            case AccountingAccountType.Payment:
            {
              // Passes the whole missing map, because an Id of 0 means the raw id held in Name
              // refers to a user-defined payment type.
              name = GetPaymentTypeName(missingMap, replacementString);
              break;
            }
          }

          // The type passed here may already be the Unassigned form, and in that case no name
          // lookup above applies, so the name stays empty.
          var typeName = Enum.GetName(typeof(AccountingAccountType), type);

          // A name can be null when a lookup finds nothing. Such entries still deduplicate against
          // each other within the same type.
          if (missingMaps.Any(mm => mm.Name == name && mm.AccountType == typeName))
          {
            return;
          }

          missingMap.AccountType = typeName;
          missingMap.Name = name;
          missingMaps.Add(missingMap);
        }

        /// <summary>
        /// Records a sales-tax mapping that lacks its secondary account. The tax id is parsed after
        /// the "TAXTYPE-" prefix, so "TAXTYPE-7" gives 7. For any other type, the entry gets an
        /// empty name and Id 0, deduplicated like the rest.
        /// </summary>
        public void AddMissingMapToCollectionForMissingSecondAccount(ICollection<MisssingMappingInformation> missingMaps, AccountingAccountType type, string localSystemId)
        {
            var name = string.Empty;
            var localId = 0;
            if (type == AccountingAccountType.SalesTax)
            {
                localId = AccountingHelper.GetTaxTypeLocalSystemId(localSystemId);
                name = GetSalesTax(localId) + " tax missing assigned vendor";
            }
           

            var typeName = Enum.GetName(typeof(AccountingAccountType), type);

            if (missingMaps.Any(mm => mm.Name == name && mm.AccountType == typeName))
            {
                return;
            }

            var missingMap = new MisssingMappingInformation()
            {
                AccountType = typeName,
                Name = name,
                Id = localId
            };
            missingMaps.Add(missingMap);
        }

        #region Private Methods

        /// <summary>
        /// Upper-cases the id before removing replacementString. The id's case therefore does not
        /// matter, but replacementString must itself be upper case to be removed. A blank
        /// replacementString leaves the id unchanged.
        /// </summary>
        private string GetLocalSystemId(string localId, string replacementString)
        {
            var returnString = localId;
            if (!string.IsNullOrWhiteSpace(replacementString))
            {
                returnString = returnString.ToUpper().Replace(replacementString, string.Empty);
            }
            return returnString;
        }

        /// <summary>
        /// Resolves the payment type name: a user-defined payment type when missingMap.Id is 0, otherwise a standard payment type.
        /// </summary>
        private string GetPaymentTypeName(MisssingMappingInformation missingMap, string replacementString)
        {
            // An Id of 0 means the raw id in Name. Removing replacementString plus "_U_" from its
            // upper-cased form leaves the user-defined id, and Convert.ToInt32 throws
            // FormatException if what is left is not a number.
            if (missingMap.Id == 0)
            {
                var localId = missingMap.Name.ToUpper().Replace(replacementString + "_U_", string.Empty);
                var userDefinedPaymentType = UserDefinedPaymentTypes.FirstOrDefault(udpt=>udpt.PaymentTypeUserDefinedID == Convert.ToInt32(localId));
                if (userDefinedPaymentType != null) return userDefinedPaymentType.PmntType;
                return string.Empty;
            }
            // Otherwise Id is a standard payment type id; an unknown id gives an empty string.
            var paymentType = PaymentTypes.FirstOrDefault(pt => pt.PaymentTypeID == missingMap.Id);
            if (paymentType != null) return paymentType.PmntType;
            return string.Empty;
        }

        /// <summary>
        /// Resolves the payment type name: a user-defined payment type when the local system id holds "_u_", otherwise a standard payment type.
        /// </summary>
        private string GetPaymentTypeName(string localSystemId, string replacementString)
        {
            // The "_u_" check is case-sensitive, and the user-defined id is read from character 15
            // onward of the raw id.
            if (localSystemId.Contains("_u_"))
            {
                var userDefinedPaymentType = UserDefinedPaymentTypes.FirstOrDefault(udpt => udpt.PaymentTypeUserDefinedID == Convert.ToInt32(localSystemId.Substring(15)));
                if (userDefinedPaymentType != null) return userDefinedPaymentType.PmntType;
                return string.Empty;
            }
            // A non-numeric id parses to 0, which can then match only a payment type whose id is
            // 0.
            int paymentTypeID = AccountingHelper.GetLocalSystemId(replacementString, localSystemId);
            var paymentType = PaymentTypes.FirstOrDefault(pt => pt.PaymentTypeID == Convert.ToInt32(paymentTypeID));
            if (paymentType != null) return paymentType.PmntType;
            return string.Empty;
        }

        /// <summary>
        /// Returns null when no department has that id.
        /// </summary>
        public string GetDepartmentName(IEnumerable<Department> departments, int localSystemId)
        {
            return departments.Where(d => d.DepartmentId == localSystemId).Select(d => d.Name).FirstOrDefault();
        }

        /// <summary>
        /// Opens a new data access service for each call and returns the tax type's value, or null
        /// when no tax type has that id.
        /// </summary>
        private string GetSalesTax(int localSystemId)
        {
            using (var dataAccessService = ServiceLocator.GetInstance<IDataAccessService>())
            {
                return
                    dataAccessService.All<TaxType>()
                        .Where(tt => tt.TaxTypeID == localSystemId)
                        .Select(tt => tt.TaxTypeValue)
                        .FirstOrDefault();
            }
        }

        /// <summary>
        /// TryParse leaves 0 when parsing fails, so 0 stands both for a failed parse and for a real
        /// id of 0.
        /// </summary>
        private int GetMissingId(string localSystemId, string replacementString)
        {
            int taxTypeLocalSystemId;
            Int32.TryParse(GetLocalSystemId(localSystemId, replacementString), out taxTypeLocalSystemId);

            return taxTypeLocalSystemId;
        }
        #endregion
    }
}
