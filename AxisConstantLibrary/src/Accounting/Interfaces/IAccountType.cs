/*
 * Contract for an account type: a byte id, a name, its accounting category, and the shared audit
 * fields.
 */
using AxisConstantLibrary.Interfaces;
using System;

namespace AxisConstantLibrary.Accounting.Interfaces
{
    public interface IAccountType : IBaseDortadorEntity
    {
        byte AccountTypeId { get; set; }
        String TypeName { get; set; }
        AccountingAccountType AccountingAccount { get; set; }
    }
}
