/*
 * Builds expression-tree predicates over CaseQuantity for LINQ queries: one on the Active flag and
 * three that match a UPC, with IsOnCaseLink joining the case-UPC and unit-UPC matchers through
 * LinqKit.
 */
using System;
using System.Linq.Expressions;
using AxisConstantLibrary.Enums;
using LinqKit;

namespace TALLARIO.DataLayer.QueryFilters
{
    public class CaseQuantityFilters
    {
        public static Expression<Func<CaseQuantity, bool>> IsActive
        {
            get { return entity => entity.Active; }
        }

        public static Expression<Func<CaseQuantity, bool>> HasCaseProductUPC(string productUPC)
        {
            return entity => entity.CaseUPC == productUPC;
        }

        public static Expression<Func<CaseQuantity, bool>> HasUnitProductUPC(string productUPC)
        {
            return entity => entity.UnitUPC == productUPC;
        }

        public static Expression<Func<CaseQuantity, bool>> IsOnCaseLink(string productUPC)
        {
            // Starting from False keeps the Or chain neutral, so a row passes when the given UPC
            // equals either its case UPC or its unit UPC.
            return PredicateBuilder.False<CaseQuantity>()
                .Or(HasCaseProductUPC(productUPC))
                .Or(HasUnitProductUPC(productUPC));
        }
    }
}
