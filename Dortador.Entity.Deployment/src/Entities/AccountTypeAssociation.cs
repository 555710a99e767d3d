using System;
using Dortador.Common.EntityFramework.Entities;
using AxisConstantLibrary;
using AxisConstantLibrary.Accounting.Interfaces;

namespace Dortador.Entity.Deployment.Entities
{
    /// <summary>
    ///     Maps a local id of a company store and account type to an account of the accounting
    ///     package, within one accounting file.
    /// </summary>
    public class AccountTypeAssociation : BaseDortadorEntity, IAccountTypeAssociation
    {
        private IAccountType _accountType;

        public Guid AccountingTypeAssociationId { get; set; }

        public Guid FileInformationId { get; set; }

        public byte AccountTypeId { get; set; }

        public int CompanyStoreId { get; set; }

        public string AccountingSystemId { get; set; }

        public string SecondaryAccountingSystemId { get; set; }

        public string LocalSystemId { get; set; }

        public bool Active { get; set; }

        /// <summary>
        ///     AccountTypeId read and written as <see cref="AccountingAccountType" />; not mapped
        ///     itself.
        /// </summary>
        public AccountingAccountType AccountingAccount
        {
            get { return (AccountingAccountType)AccountTypeId; }
            set { AccountTypeId = (byte)value; }
        }

        public virtual FileInformation FileInformation { get; set; }

        IFileInformation IAccountTypeAssociation.FileInformation
        {
            get { return FileInformation; }
            set { FileInformation = value as FileInformation; }
        }

        /// <summary>
        ///     Not mapped: holds the account type a caller gives.
        /// </summary>
        IAccountType IAccountTypeAssociation.AccountType
        {
            get { return _accountType; }
            set { _accountType = value; }
        }
    }
}
