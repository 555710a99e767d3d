/*
 * Maps 4473 review entries between entity and model. Copies a review section's status onto the
 * parent 4473. Flattens a review, its 4473 and that form's items into one audit report row. New
 * entities are built through UpdateEntity, which copies the fields and then refreshes the common
 * fields.
 */
using System.Linq;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using AxisBusinessService.Model.Firearms;
using VALSAVEX.Common.Infrastructure.Resources;

namespace AxisBusinessService.Implementation.Translators
{
    public static class E4473ReviewTranslator
    {
        public static E4473Review ToNewEntity(this E4473ReviewModel model)
        {
            if (model == null)
                return null;

            return new E4473Review().UpdateEntity(model);
        }

        public static E4473ReviewModel ToModel(this E4473Review entity)
        {
            if (entity == null)
                return null;
             
            var auditModel = new E4473ReviewModel
            {
                E4473Field = entity.E4473Field,
                FieldContents = entity.FieldContents,
                AuditorName = entity.AuditorName,
                Notes = entity.Notes,
                E4473ReviewId = entity.E4473ReviewId,
                E4473Id = entity.E4473ID
            };

            return auditModel;
        }

        public static E4473Review UpdateEntity(this E4473Review entity, E4473ReviewModel model)
        {
            // A null model returns the entity unchanged, with no common-field refresh.
            if (model == null)
                return entity;

            // E4473ReviewId is not copied, so the entity keeps its own key.
            entity.E4473ID = model.E4473Id;
            entity.E4473Field = model.E4473Field;
            entity.FieldContents = model.FieldContents;
            entity.AuditorName = model.AuditorName;
            entity.Notes = model.Notes;

            entity.UpdateCommonFields();
            return entity;
        }

        /// <summary>
        /// This overload works on the parent 4473 rather than a review row. Only the
        /// review-complete flag, the auditor name and the review date are taken from the section.
        /// </summary>
        public static E4473 UpdateEntity(this E4473 entity, E4473ReviewSection model)
        {
            if (model == null)
                return entity;

            entity.IsReviewComplete = model.IsReviewComplete;
            entity.AuditorName = model.AuditorName;
            entity.ReviewDate = model.ReviewDate;

            HelperFunctions.UpdateCommonFields(entity);
            return entity;
        }

        public static E4473AuditReportModel ToReportModel(this E4473Review entity)
        {
            if (entity == null)
                return null;

            // The review's 4473 and its items are read here with no null checks, so they must be
            // available.
            var e4473 = entity.E4473;
            // Serials and Calibers are built from the same item sequence in the same order, so
            // entry i of each list belongs to the same item. AuditDate is the review's last update
            // time, not a separate audit field.
            var auditReportModel = new E4473AuditReportModel
            {
                FirstName = e4473.FIRSTNAME,
                MiddleName = e4473.MIDDLENAME,
                LastName = e4473.LASTNAME,
                Suffix = e4473.Suffix.ToEnum(),
                BirthDate = e4473.BIRTHDATE,
                Disposition = e4473.DISPOSITION,
                DispositionDate = e4473.DISPOSITIONDATE,
                TransactionSerialNumber = e4473.XSERIALNUMBER,
                Serials = e4473.E4473Items.Select(x=>x.SerialNumber).ToList(),
                Calibers = e4473.E4473Items.Select(x=>x.GaCaliber).ToList(),
                IsReviewComplete = e4473.IsReviewComplete,

                E4473Field = entity.E4473Field,
                FieldContents = entity.FieldContents,
                AuditorName = entity.AuditorName,
                AuditDate = entity.UpdateDateTime,
                Notes = entity.Notes,
                E4473ReviewId = entity.E4473ReviewId,
                E4473Id = entity.E4473ID
            };
            return auditReportModel;
        }

        /// <summary>
        /// The 4473's stored suffix code as its name suffix.
        /// </summary>
        private static Axis.Shared.Common.Enums.SuffixNameEnum ToEnum(this byte suffix)
        {
            // A plain cast: a stored code with no named member still yields an enum value holding
            // that number.
            return (Axis.Shared.Common.Enums.SuffixNameEnum)suffix;
        }
    }
}
