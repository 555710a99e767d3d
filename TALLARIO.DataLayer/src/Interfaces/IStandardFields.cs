/*
 * Adds the same update user, time, machine and active fields as IEntityTracking to the company and
 * store pair.
 */
using System;

namespace TALLARIO.DataLayer.Interfaces
{
    public interface IStandardFields : ICompanyStore
    {
        int UpdateUserID { get; set; }
        DateTime UpdateDateTime { get; set; }
        string UpdateMachineName { get; set; }
        bool Active { get; set; }
    }
}
