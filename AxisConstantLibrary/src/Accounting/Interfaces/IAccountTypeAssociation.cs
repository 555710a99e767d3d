/*
 * Contract that maps one account type, within one file-information record and one store, to ids in
 * an accounting system, a secondary accounting system and the local system. It carries an active
 * flag and audit fields.
 */
using AxisConstantLibrary.Interfaces;
using System;

namespace AxisConstantLibrary.Accounting.Interfaces
{
    public interface IAccountTypeAssociation : IEntityActive, IBaseDortadorEntity
    {
        Guid AccountingTypeAssociationId { get; set; }
        Guid FileInformationId { get; set; }
        byte AccountTypeId { get; set; }
        int CompanyStoreId { get; set; }
        String AccountingSystemId { get; set; }
        String SecondaryAccountingSystemId { get; set; }
        String LocalSystemId { get; set; }


        AccountingAccountType AccountingAccount { get; set; }

        /// <summary>
        /// Navigation counterparts of FileInformationId and AccountTypeId; IFileInformation in turn
        /// holds a collection of these associations.
        /// </summary>
        IFileInformation FileInformation { get; set; }
        IAccountType AccountType { get; set; }

    }
}
