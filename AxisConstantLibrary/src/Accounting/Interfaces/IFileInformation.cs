/*
 * Per-store file path record with an active flag and audit fields, owning the account type
 * associations whose FileInformationId refers back to it.
 */
using AxisConstantLibrary.Interfaces;
using System;
using System.Collections.Generic;

namespace AxisConstantLibrary.Accounting.Interfaces
{
    public interface IFileInformation : IEntityActive, IBaseDortadorEntity
    {
        Guid FileInformationId { get; set; }
        int CompanyStoreId { get; set; }
        string FilePath { get; set; }
        ICollection<IAccountTypeAssociation> AccountTypeAssociations { get; set; }
    }
}
