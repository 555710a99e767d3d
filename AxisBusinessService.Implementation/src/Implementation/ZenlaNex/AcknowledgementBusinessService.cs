/*
 * Business service that reads acknowledgements through a data service, translates entities to
 * models, and upserts or removes them by ZenlaNexAckId. Header records and merged purchase orders
 * are first translated to models and then go through the same upsert, which commits at once.
 */
#region

using System.Collections.Generic;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Implementation.Translators;
using AxisBusinessService.Interfaces.ZenlaNex;
using AxisBusinessService.Model.ZenlaNex;
using AxisDataService.Interfaces.ZenlaNex;
using OrderImporter;

using System.ComponentModel.Composition;

#endregion

namespace AxisBusinessService.Implementation.ZenlaNex
{
    /// <summary>
    /// Exported through MEF with a non-shared policy, so each import receives its own instance.
    /// </summary>
    [Export(typeof(IAcknowledgementBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AcknowledgementBusinessService : BusinessServiceBase, IAcknowledgementBusinessService
    {
        #region Public Methods

        /// <summary>
        /// Select is deferred, so each item is translated only when the result is enumerated, and
        /// again on every enumeration.
        /// </summary>
        public IEnumerable<AcknowledgementModel> GetAcknowledgements(AcknowledgementRequestModel request)
        {
            // A data service is resolved on each call rather than held in a field.
            var dataService = ResolveDataService<IAcknowledgementDataService>();
            var results = dataService.GetMany(request);
            return results.Select(x => AcknowledgementTranslator.ToModel(x));
        }

        /// <summary>
        /// Maps the acknowledgement header to a model, then stores it through the model overload's
        /// lookup by ZenlaNexAckId.
        /// </summary>
        public void AddUpdateAcknowledgement(AckHeader model)
        {
            var acknowledgementModel = AcknowledgementTranslator.AckHeaderToModel(model);
            AddUpdateAcknowledgement(acknowledgementModel);
        }



        /// <summary>
        /// Builds an acknowledgement for a purchase order merged into mergedPurchaseOrderNumber and
        /// stores it through the same upsert.
        /// </summary>
        public void AddAcknowledgementFromMerge(PurchaseOrder purchaseOrder, string mergedPurchaseOrderNumber)
        {
            var acknowledgementModel = AcknowledgementTranslator.PoMergeToAckModel(purchaseOrder, mergedPurchaseOrderNumber);
            AddUpdateAcknowledgement(acknowledgementModel);
        }

        /// <summary>
        /// Looks up by ZenlaNexAckId; if no row exists a new entity is created, otherwise the
        /// loaded entity is updated in place. Both branches commit straight away.
        /// </summary>
        public void AddUpdateAcknowledgement(AcknowledgementModel model)
        {
            var dataService = ResolveDataService<IAcknowledgementDataService>();
            var acknowledgement = dataService.Get(model.ZenlaNexAckId);
            if (acknowledgement == null)
            {
                acknowledgement = AcknowledgementTranslator.ToNewEntity(model);
                dataService.Create(acknowledgement);
                dataService.Commit();
            }
            else
            {
                AcknowledgementTranslator.UpdateEntity(acknowledgement, model);
                dataService.Commit();
            }
        }

        public AcknowledgementModel GetAcknowledgement(int id)
        {
            var dataService = ResolveDataService<IAcknowledgementDataService>();
            return AcknowledgementTranslator.ToModel(dataService.Get(id));
        }

        public void RemoveAcknowledgement(AcknowledgementModel model)
        {
            var dataService = ResolveDataService<IAcknowledgementDataService>();
            var modelToRemove = dataService.Get(model.ZenlaNexAckId);
            // A missing row is not an error, and nothing is removed or committed.
            if (modelToRemove == null)
            {
                return;
            }
            dataService.Remove(modelToRemove);
            dataService.Commit();
        }

        #endregion Public Methods
    }
}
