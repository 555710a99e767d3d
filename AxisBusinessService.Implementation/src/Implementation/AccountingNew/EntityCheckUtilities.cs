/*
 * Extension helpers over lists of checked flags, where one reports whether any item is unchecked
 * and the other marks every item checked. A null list counts as having none unchecked and is left
 * alone.
 */
using System.Collections.Generic;
using System.Linq;
using AxisBusinessService.Accounting.Interfaces;

namespace AxisBusinessService.Implementation.AccountingNew
{
    public static class EntityCheckUtilities
    {
        public static bool IsAnyEntitiesUnChecked(this List<IEntityChecked> entityChecks)
        {
            return entityChecks != null && entityChecks.Any(ec => ec.EntityChecked == false);
        }

        public static void CheckAllEntities(this List<IEntityChecked> entityChecks)
        {
            if (entityChecks == null)
            {
                return;
            }

            entityChecks.ForEach(ec => ec.EntityChecked = true);
        }
    }
}
