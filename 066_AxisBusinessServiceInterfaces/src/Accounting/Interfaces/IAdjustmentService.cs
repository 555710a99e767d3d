using System.Collections.Generic;
using AxisBusinessService.Model.Accounting;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// Writes accounting adjustments for inventory count changes.
    /// </summary>
    public interface IAdjustmentService
    {
        /// <summary>
        /// Records the accounting adjustment for the given product count changes within the given context.
        /// </summary>
        void UpdateAccountingAdjustment(TALLARIOEntities context, IEnumerable<ProductAdjustment> productAdjustments, string notes = null);
    }
}
