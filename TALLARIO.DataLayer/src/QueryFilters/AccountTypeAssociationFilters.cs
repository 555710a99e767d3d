/*
 * Static expression filters for AccountTypeAssociation queries that can be composed and handed to
 * query providers. The two type filters compare against the public static type codes, and
 * IsSaleOrInventoryType joins them with LinqKit's Or.
 */
namespace TALLARIO.DataLayer.QueryFilters
{
    using System;
    using System.Linq.Expressions;
    using LinqKit;

    public class AccountTypeAssociationFilters
    {
        /// <summary>
        /// These fields are public and mutable, and the filters refer to the field rather than a
        /// copied value, so reassigning one changes every later query.
        /// </summary>
        public static int SalesAccountType = (int)AxisConstantLibrary.AccountingAccountType.Sales;
        public static int InventoryAccountType = (int)AxisConstantLibrary.AccountingAccountType.Inventory;

        public static Expression<Func<AccountTypeAssociation, bool>> IsActive
        {
            get { return (entity) => entity.Active; }
        }

        public static Expression<Func<AccountTypeAssociation, bool>> IsSaleType
        {
            get { return (entity) => entity.AccountTypeId == SalesAccountType; }
        }
        public static Expression<Func<AccountTypeAssociation, bool>> IsInventoryType
        {
            get { return (entity) => entity.AccountTypeId == InventoryAccountType; }
        }
        public static Expression<Func<AccountTypeAssociation, bool>> IsSaleOrInventoryType
        {
            get { return IsSaleType.Or(IsInventoryType); }
        }

    }
}
