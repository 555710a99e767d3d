/*
 * Describes audit fields: the last updating user, the time, the machine name, and an active flag.
 */
using System;

namespace TALLARIO.DataLayer.Interfaces
{
    public interface IEntityTracking
    {
        int UpdateUserID { get; set; }
        DateTime UpdateDateTime { get; set; }
        string UpdateMachineName { get; set; }
        bool Active { get; set; }
    }
}
