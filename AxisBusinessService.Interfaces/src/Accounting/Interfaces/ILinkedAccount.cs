using System.Collections.Generic;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// A local record (department, tax type, payment type, vendor ...) with the accounting package entity it is mapped to.
    /// </summary>
    public interface ILinkedAccount
    {
        /// <summary>
        /// The local id the mapping is stored under.
        /// </summary>
        string DatabaseIdentifier { get; }

        string DisplayName { get; }

        List<IBaseAccountingEntityFields> MappedEntityList { get; set; }

        List<IBaseAccountingEntityFields> SecondaryMappedEntityList { get; set; }

        IBaseAccountingEntityFields SelectedMappedEntity { get; set; }

        IBaseAccountingEntityFields SelectedSecondaryMappedEntity { get; set; }

        /// <summary>
        /// The selection as loaded, to save only the mappings that changed.
        /// </summary>
        IBaseAccountingEntityFields OriginalSelectedMappedEntity { get; set; }
    }
}
