/*
 * Builds ProductTax predicates that pair a tax type ID with the Active flag. The active and
 * inactive variants split one type's rows between them, and rows of other types match neither.
 */
namespace TALLARIO.DataLayer.QueryFilters
{
    using System;
    using System.Linq.Expressions;

    public class ProductTaxFilters
    {
        public static Expression<Func<ProductTax, bool>> ActiveTaxTypeByID(int taxTypeID)
        {
            return (entity) => entity.Active && entity.TaxTypeID == taxTypeID;
        }

        public static Expression<Func<ProductTax, bool>> InactiveTaxTypeByID(int taxTypeID)
        {
            return (entity) => !entity.Active && entity.TaxTypeID == taxTypeID;
        }
    }
}
