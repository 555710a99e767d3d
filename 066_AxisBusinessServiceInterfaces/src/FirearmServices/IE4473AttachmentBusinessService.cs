using System.Collections.Generic;
using AxisBusinessService.Model.Firearms;
using FenveNor.Services.Core.Configuration;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.FirearmServices
{
    /// <summary>
    /// Files attached to an E4473 and the folder under the store's base path that holds them.
    /// </summary>
    public interface IE4473AttachmentBusinessService
    {
        IEnumerable<E4473AttachmentModel> GetE4473Attachments(ICompanyStoreSettings companyStoreSettings, long e4473Id);

        IEnumerable<E4473Attachment> GetE4473AttachmentEntities(long e4473Id);

        void AddUpdateE4473Attachment(E4473AttachmentModel model);

        void RemoveE4473Attachment(E4473AttachmentModel model);

        string GetBasePathForE4473Attachment(ICompanyStoreSettings companyStoreSettings);

        string GetBasePathForE4473AttachmentWithId(ICompanyStoreSettings companyStoreSettings, long e4473Id);
    }
}
