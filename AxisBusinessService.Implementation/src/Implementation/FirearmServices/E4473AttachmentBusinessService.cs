/*
 * Reads, saves and soft-deletes the electronic attachments of an E4473 record through the
 * attachment data service. The read methods compute a storage base path first and pass it to the
 * translator with each entity. The save and remove methods load the entity by id, change it, then
 * commit. All three base path methods lead to one private overload, which opens its own
 * TALLARIOEntities context on each call.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using FenveNor.Services.Core.Configuration;
using TALLARIO.DataLayer;
using Axis.WPF.Common.Helpers;
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Implementation.Translators;
using AxisBusinessService.Interfaces.FirearmServices;
using AxisBusinessService.Model.Firearms;
using AxisDataService.Interfaces.FirearmServices;
using VALSAVEX.Common.Infrastructure.Resources;

namespace AxisBusinessService.Implementation.FirearmServices
{
    /// <summary>
    /// It contains E4473 Attachemnt business operations related to common e4473 helper methods
    /// </summary>
    [Export(typeof(IE4473AttachmentBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class E4473AttachmentBusinessService : BusinessServiceBase, IE4473AttachmentBusinessService
    {
        #region Common Methods

        /// <summary>
        /// Uses the base path without an E4473 id suffix for every attachment. Select is lazy, so
        /// translation runs when the caller enumerates, over a list that is already loaded.
        /// </summary>
        public IEnumerable<E4473AttachmentModel> GetE4473Attachments(ICompanyStoreSettings companyStoreSettings, long e4473Id)
        {
            var basePath = GetBasePathForE4473Attachment(companyStoreSettings);

            return GetE4473AttachmentEntities(e4473Id).Select(x => E4473AttachmentTranslator.ToModel(x, basePath));
        }

        public IEnumerable<E4473Attachment> GetE4473AttachmentEntities(long e4473Id)
        {
            // Keeps rows of the given E4473 and excludes rows flagged Paper4473. ToList runs the
            // query before the method returns.
            return ResolveDataService<IE4473AttachmentDataService>().GetMany()
                .Where(x => x.E4473ID == e4473Id && !x.Paper4473).ToList();
        }

        /// <summary>
        /// Updates the particular E4473Attachment and creates a new one if non existing
        /// </summary>
        public void AddUpdateE4473Attachment(E4473AttachmentModel model)
        {
            var e4473AttachmentDataService = ResolveDataService<IE4473AttachmentDataService>();
            var entity = e4473AttachmentDataService.Get(model.E4473AttachmentId);

            // A model whose E4473AttachmentId matches no row becomes a new entity, and its common
            // fields are set before Create.
            if (entity == null)
            {
                entity = E4473AttachmentTranslator.ToNewEntity(model);
                entity.SetCommonFields();
                e4473AttachmentDataService.Create(entity);
            }
            else
            {
                // An existing row is always reactivated, so saving a previously removed attachment
                // brings it back.
                entity.Active = true;
                E4473AttachmentTranslator.UpdateEntity(entity, model);
            }

            // Commit runs in both branches, so one call persists either the insert or the update.
            e4473AttachmentDataService.Commit();
        }
        /// <summary>
        /// Returns a specific E4473 attachment model
        /// </summary>
        public E4473AttachmentModel GetE4473Attachment(ICompanyStoreSettings companyStoreSettings, long id)
        {
            var basePath = GetBasePathForE4473Attachment(companyStoreSettings);
            return E4473AttachmentTranslator.ToModel(ResolveDataService<IE4473AttachmentDataService>().Get(id), basePath);
        }

        /// <summary>
        /// Removes a particular E4473 Attachment entity
        /// </summary>
        public void RemoveE4473Attachment(E4473AttachmentModel model)
        {
            var e4473AttachmentDataService = ResolveDataService<IE4473AttachmentDataService>();
            var entity = e4473AttachmentDataService.Get(model.E4473AttachmentId);
            // A missing entity is ignored without error and nothing is committed.
            if (entity == null) return;
            entity.UpdateCommonFields();
            // Removal is a soft delete: the row stays, but Active becomes false after the common
            // fields are updated.
            entity.Active = false;
            e4473AttachmentDataService.Commit();
        }
        
        private string GetBasePathForE4473Attachment(ICompanyStoreSettings companyStoreSettings, long e4473Id)
        {
            using (var ctx = new TALLARIOEntities())
            {
                return
                    BasePathUtils.GetOrCreateBasePathSubFolder(ctx, companyStoreSettings.CompanyId, companyStoreSettings.StoreId,
                        BasePathUtils.BasePathSubFolders.E4473Attachments + (e4473Id > 0 ? "//" + e4473Id : string.Empty));
            }
        }

        public string GetBasePathForE4473Attachment(ICompanyStoreSettings companyStoreSettings)
        {
            // Passing 0 selects the attachment folder with no id suffix.
            return GetBasePathForE4473Attachment(companyStoreSettings, 0);
        }

        public string GetBasePathForE4473AttachmentWithId(ICompanyStoreSettings companyStoreSettings, long e4473Id)
        {
            return GetBasePathForE4473Attachment(companyStoreSettings, e4473Id);
        }
        #endregion
    }
}
