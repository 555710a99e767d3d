using System;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// The outcome of posting one adjustment.
    /// </summary>
    public interface IAdjustmentEntryPostResult
    {
        Guid AdjustmentId { get; set; }

        DateTime PostDate { get; set; }

        bool IsSuccess { get; set; }

        string ErrorMessage { get; set; }
    }
}
