using System;
using System.Collections.Generic;
using System.Linq;
using Dortador.Common.EntityFramework.Entities;
using AxisConstantLibrary.Accounting.Interfaces;

namespace Dortador.Entity.Deployment.Entities
{
    /// <summary>
    ///     The accounting file of a company store; its account type associations belong to it.
    /// </summary>
    public class FileInformation : BaseDortadorEntity, IFileInformation
    {
        private ICollection<AccountTypeAssociation> _accountTypeAssociations;

        public Guid FileInformationId { get; set; }

        public int CompanyStoreId { get; set; }

        public string FilePath { get; set; }

        public bool Active { get; set; }

        public virtual ICollection<AccountTypeAssociation> AccountTypeAssociations
        {
            get { return _accountTypeAssociations ?? (_accountTypeAssociations = new HashSet<AccountTypeAssociation>()); }
            set { _accountTypeAssociations = value; }
        }

        /// <summary>
        ///     The associations seen through their interface: a copy on read; a set replaces the
        ///     associations with those of the given ones that are of this assembly.
        /// </summary>
        ICollection<IAccountTypeAssociation> IFileInformation.AccountTypeAssociations
        {
            get { return AccountTypeAssociations.Cast<IAccountTypeAssociation>().ToList(); }
            set { AccountTypeAssociations = value == null ? null : new HashSet<AccountTypeAssociation>(value.OfType<AccountTypeAssociation>()); }
        }
    }
}
