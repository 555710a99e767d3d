/*
 * Adds no filters of its own, so ProductKitDetail filtering comes entirely from BaseFilters.
 */
namespace TALLARIO.DataLayer.QueryFilters
{
    using System.Linq.Expressions;

    public class ProductKitDetailFilters : BaseFilters<ProductKitDetail>
    {
    }
}
