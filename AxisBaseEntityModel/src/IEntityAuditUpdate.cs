using System;

namespace AxisBaseEntityModel
{
    /// <summary>
    /// An entity that records when, by whom and on which machine it was last updated.
    /// </summary>
    public interface IEntityAuditUpdate
    {
        DateTime UpdatedDate { get; set; }

        int UpdatedEmployeeId { get; set; }

        string UpdatedMachine { get; set; }
    }
}
