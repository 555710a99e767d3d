/*
 * Adds no filters of its own, so SerialUPC filtering comes entirely from BaseFilters.
 */
namespace TALLARIO.DataLayer.QueryFilters
{
    using System.Linq.Expressions;

    public class SerialUPCFilters : BaseFilters<SerialUPC>
    {
    }
}
