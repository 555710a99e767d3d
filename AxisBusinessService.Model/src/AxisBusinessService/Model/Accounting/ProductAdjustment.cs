/*
 * Carries one product's count change from old to new, with an optional department, a cost and a
 * journal-entry adjustment type.
 */
using AxisConstantLibrary.Accounting;

namespace AxisBusinessService.Model.Accounting
{
    public class ProductAdjustment
    {
        public long ProductID { get; set; }
        public int NewCount { get; set; }
        public int OldCount { get; set; }
        public int? DepartmentID { get; set; }
        public decimal Cost { get; set; }
        public JournalEntryAdjustmentType AdjustmentType { get; set; }
    }
}
