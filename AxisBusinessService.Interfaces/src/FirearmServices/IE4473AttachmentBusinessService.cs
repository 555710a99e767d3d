using System.Collections.Generic;
using AxisBusinessService.Model.Firearms;
using FenveNor.Services.Core.Configuration;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.FirearmServices
{
    /// <summary>
    /// The files attached to ATF 4473 forms.
    /// </summary>
    public interface IE4473AttachmentBusinessService
    {
        IEnumerable<E4473Attachment> GetE4473AttachmentEntities(long e4473Id);

        IEnumerable<E4473AttachmentModel> GetE4473Attachments(ICompanyStoreSettings companyStoreSettings, long e4473Id);

        /// <summary>
        /// The folder that holds the store's 4473 attachments.
        /// </summary>
        string GetBasePathForE4473Attachment(ICompanyStoreSettings companyStoreSettings);

        /// <summary>
        /// The folder that holds the attachments of one 4473.
        /// </summary>
        string GetBasePathForE4473AttachmentWithId(ICompanyStoreSettings companyStoreSettings, long e4473Id);

        void AddUpdateE4473Attachment(E4473AttachmentModel model);

        void RemoveE4473Attachment(E4473AttachmentModel model);

        /// <summary>
        /// Returns a specific E4473 attachment model
        /// </summary>
        E4473AttachmentModel GetE4473Attachment(ICompanyStoreSettings companyStoreSettings, long id);
    }
}
