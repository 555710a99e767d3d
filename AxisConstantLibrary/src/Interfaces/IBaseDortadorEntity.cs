/*
 * Audit fields shared by entities: the time, employee id and machine name for both creation and
 * the last update.
 */
using System;

namespace AxisConstantLibrary.Interfaces
{
    public interface IBaseDortadorEntity
    {
        DateTime CreatedDate { get; set; }
        DateTime UpdatedDate { get; set; }
        Int32 UpdatedEmployeeId { get; set; }
        Int32 CreatedEmployeeId { get; set; }
        String UpdatedMachine { get; set; }
        String CreatedMachine { get; set; }
    }
}
