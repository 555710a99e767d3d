using System;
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

        /// <summary>
        /// Records the inventory value moved when products change department.
        /// </summary>
        void BulkChangeDepartments(TALLARIOEntities context, Dictionary<Product, int> changes, int newDepartmentId);

        /// <summary>
        /// Records the accounting adjustment of physical counts or gift card loads.
        /// </summary>
        void SaveAccountingAdjustmentForProduct(List<ProductAdjustment> adjustments, bool isGiftCardLoad = false);

        /// <summary>
        /// Builds the journal entry of one adjustment.
        /// </summary>
        IAdjustmentEntry ConstructAdjustmentEntry(Guid entryId);

        IAdjustmentDataCollectorService AdjustmentDataCollectorService { get; }

        /// <summary>
        /// Gets all Adjustments in the system
        /// </summary>
        IList<IAdjustmentEntry> ConstructAllAdjustmentEntry(bool constructDetail);

        /// <summary>
        /// Gets all Adjustments within a date range
        /// </summary>
        IList<IAdjustmentEntry> ConstructAdjustmentEntry(DateTime startDate, DateTime endDate, bool constructDetail);

        /// <summary>
        /// Constructs an adjustment entry
        /// </summary>
        IAdjustmentEntry ConstructAdjustmentEntry(DateTime entryDate);

        void ChangeDepartments(long productId, int physicalQoH, int oldDepartmentId, int newDepartmentId);

        void UpdateAccountingAdjustment(IEnumerable<ProductAdjustment> productAdjustments, string notes = null);

        bool IsQuickBooksEnabled();
    }
}
