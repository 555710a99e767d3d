/*
 * Manages the review records attached to a 4473 form and the review-complete section stored on the
 * 4473 itself. Reads go through the injected data service, and E4473ReviewTranslator maps the
 * entities to models. Writes use a data service obtained from ResolveDataService and end with
 * Commit on that same instance, so the entity loaded through it is the one saved. Add and update
 * share one upsert keyed by E4473ReviewId, and removal is a soft delete that clears Active.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.FirearmServices;
using AxisBusinessService.Model.Firearms;
using AxisDataService.Interfaces.FirearmServices;
using TALLARIO.DataLayer;
using AxisBusinessService.Implementation.Translators;
using TALLARIO.DataLayer.Helpers;

namespace AxisBusinessService.Implementation.FirearmServices
{
    [Export(typeof(IE4473ReviewBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class E4473ReviewBusinessService : BusinessServiceBase, IE4473ReviewBusinessService
    {
        private readonly IE4473ReviewDataService _e4473ReviewDataService;

        [ImportingConstructor]
        public E4473ReviewBusinessService(IE4473ReviewDataService e4473ReviewDataService)
        {
            _e4473ReviewDataService = e4473ReviewDataService;
        }

        public IEnumerable<E4473ReviewModel> GetE4473Reviews(long e4473Id)
        {
            // Translation is lazy: the entity list is already materialised, but ToModel runs only
            // as the caller enumerates the result.
            return GetE4473ReviewEntities(e4473Id).Select(x => E4473ReviewTranslator.ToModel(x));
        }

        public IEnumerable<E4473Review> GetE4473ReviewEntities(long e4473Id)
        {
            // ToList fixes the filtered reviews at call time, so callers get a list and not a
            // deferred query.
            return _e4473ReviewDataService.GetMany().Where(x => x.E4473ID == e4473Id).ToList();
        }

        public void AddUpdateE4473Review(E4473ReviewModel model)
        {
            var e4473ReviewDataService = ResolveDataService<IE4473ReviewDataService>();
            var entity = e4473ReviewDataService.Get(model.E4473ReviewId);
            // A null from Get means no review has this id, so the model is inserted as a new
            // entity; otherwise the existing entity is updated in place.
            if (entity == null)
            {
                entity = E4473ReviewTranslator.ToNewEntity(model);
                // Active is set true on both branches, so saving a review that was removed
                // reactivates it.
                entity.Active = true;
                entity.SetCommonFields();
                e4473ReviewDataService.Create(entity);
            }
            else
            {
                entity.Active = true;
                E4473ReviewTranslator.UpdateEntity(entity, model);
            }
            // A single Commit covers both the Create and the in-place update; without it neither
            // change is saved.
            e4473ReviewDataService.Commit();
        }

        public E4473ReviewModel GetE4473Review(long id)
        {
            return E4473ReviewTranslator.ToModel(ResolveDataService<IE4473ReviewDataService>().Get(id));
        }

        public void RemoveE4473Review(E4473ReviewModel model)
        {
            var e4473ReviewDataService = ResolveDataService<IE4473ReviewDataService>();
            var entity = e4473ReviewDataService.Get(model.E4473ReviewId);
            if (entity == null)
            {
                // An unknown id is a silent no-op, not an error.
                return;
            }
            entity.UpdateCommonFields();
            // The row is kept with Active false, so a later AddUpdateE4473Review with the same id
            // finds it and reactivates it.
            entity.Active = false;
            e4473ReviewDataService.Commit();
        }

        public bool UpdateE4473ReviewSection(E4473ReviewSection model)
        {
            var e4473DataService = ResolveDataService<IE4473ReviewDataService>();
            // The section's fields live on the 4473 entity, which is fetched by E4473Id and not
            // through a review row.
            var entity = e4473DataService.GetE4473(model.E4473Id);
            if (entity == null)
            {
                return false;
            }
            // When IsReviewComplete, ReviewDate and AuditorName all equal the stored values,
            // nothing is written and true is still returned; false means only that the 4473 was
            // not found.
            if ((model.IsReviewComplete == entity.IsReviewComplete) &&
                (model.ReviewDate == entity.ReviewDate) &&
                (model.AuditorName == entity.AuditorName))
            {
                return true;
            }
            E4473ReviewTranslator.UpdateEntity(entity, model);
            e4473DataService.Commit();
            return true;
        }


        public IEnumerable<E4473AuditReportModel> Get4473AuditReport(DateTime? startDate, DateTime? endDate)
        {
            // Null start or end dates are passed to the data service unchanged.
            return _e4473ReviewDataService.Get4473AuditReport(startDate, endDate).Select(x => E4473ReviewTranslator.ToReportModel(x));
        }
        public IEnumerable<E4473ReviewBoundBookModel> GetE4473ReviewBoundBook(long e4473Id)
        {
            // The data service's models are returned as they are, with no translation.
            return _e4473ReviewDataService.GetE4473ReviewBoundBook(e4473Id);
        }

        public void UpdateE4473ReviewNeeded(long e4473Id, bool reviewNeeded)
        {
            _e4473ReviewDataService.UpdateE4473ReviewNeeded(e4473Id, reviewNeeded);
        }
    }
}
