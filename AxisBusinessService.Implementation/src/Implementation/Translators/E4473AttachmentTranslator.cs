/*
 * Converts between E4473 attachment entities and models as extension methods. ToNewEntity builds a
 * blank entity and fills it through UpdateEntity, so creating and updating copy the same fields
 * and both refresh the common fields. ToModel also sets the base path given by the caller, which
 * the entity does not hold.
 */
using TALLARIO.DataLayer;
using AxisBusinessService.Model.Firearms;
using VALSAVEX.Common.Infrastructure.Resources;

namespace AxisBusinessService.Implementation.Translators
{
    public static class E4473AttachmentTranslator
    {
        public static E4473Attachment ToNewEntity(this E4473AttachmentModel model)
        {
            if (model == null)
                return null;

            return new E4473Attachment().UpdateEntity(model);
        }

        public static E4473AttachmentModel ToModel(this E4473Attachment entity, string e4473AttachmentBasePath)
        {
            if (entity == null)
                return null;
            var attachmentModel = new E4473AttachmentModel
            {
                AttachmentFileName = entity.AttachmentFileName,
                E4473AttachmentId = entity.E4473AttachmentId,
                E4473Id = entity.E4473ID,
                BasePath = e4473AttachmentBasePath,
                Paper4473 = entity.Paper4473
            };

            return attachmentModel;
        }

        public static E4473Attachment UpdateEntity(this E4473Attachment entity, E4473AttachmentModel model)
        {
            // A null model returns the entity as it is and skips the common-field refresh.
            if (model == null)
                return entity;

            // The attachment ID is not copied, so the entity keeps its own key.
            entity.E4473ID = model.E4473Id;
            entity.AttachmentFileName = model.AttachmentFileName;
            entity.Paper4473 = model.Paper4473;

            HelperFunctions.UpdateCommonFields(entity);
            return entity;
        }
    }
}
