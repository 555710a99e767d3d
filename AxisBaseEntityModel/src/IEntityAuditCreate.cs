using System;

namespace AxisBaseEntityModel
{
    /// <summary>
    /// An entity that records when, by whom and on which machine it was created.
    /// </summary>
    public interface IEntityAuditCreate
    {
        DateTime CreatedDate { get; set; }

        int CreatedEmployeeId { get; set; }

        string CreatedMachine { get; set; }
    }
}
