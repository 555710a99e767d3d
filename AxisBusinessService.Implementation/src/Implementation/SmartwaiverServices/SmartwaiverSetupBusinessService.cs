/*
 * Reads and writes per-store Smartwaiver setup rows through ISmartwaiverSetupDataService and maps
 * them to and from SmartwaiverSetupModel. Each service method resolves the data service on every
 * call. Results are converted with the extension methods in SmartwaiverSetupMapper, which copy the
 * API key and the company and store ids.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.SmartwaiverServices;
using AxisBusinessService.Model.Smartwaiver;
using AxisDataService.Interfaces;
using VALSAVEX.Common.Infrastructure.Resources;
using AxisModel = AxisBusinessService.Model.Smartwaiver.SmartwaiverSetupModel;
using C=AxisCommonModel;
namespace AxisBusinessService.Implementation.SmartwaiverServices
{
    [Export(typeof (ISmartwaiverSetupBusinessService))]
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public class SmartwaiverSetupBusinessService : BusinessServiceBase, ISmartwaiverSetupBusinessService
    {
        public IEnumerable<AxisModel> GetMany(C.CompanyStoreModel request)
        {
            // Select is deferred, so ToModel runs only when the caller enumerates the result.
            return ResolveDataService<ISmartwaiverSetupDataService>()
                .GetMany(request)
                .Select(x => x.ToModel());
        }

        public void AddUpdateSmartwaiverSetup(AxisModel model)
        {
            var ds = ResolveDataService<ISmartwaiverSetupDataService>();

            // An id with no matching row means insert; otherwise the existing row is updated in
            // place and committed.
            var entity = ds.Get(model.SmartwaiverSetupID);
            if (entity == null)
            {
                // ToNewEntity marks the row active and runs UpdateEntity, so a new row gets both
                // UpdateCommonFields and SetCommonFields.
                entity = model.ToNewEntity();
                HelperFunctions.SetCommonFields(entity);
                entity.StoreID = model.StoreID;
                ds.Create(entity);
                ds.Commit();
            }
            else
            {
                entity.UpdateEntity(model);
                ds.Commit();

            }
        }

        public AxisModel GetSmartwaiverSetup(int id)
        {
            // Returns null when no row has this id, since ToModel passes null through.
            return ResolveDataService<ISmartwaiverSetupDataService>()
                .Get(id)
                .ToModel();
        }
    }

    

    public static class SmartwaiverSetupMapper
    {
        public static SmartwaiverSetup ToNewEntity(this AxisModel model)
        {
            if (model == null) return null;
            // Active is set only on creation; UpdateEntity never changes it.
            return new SmartwaiverSetup{Active = true}.UpdateEntity(model);
        }

        public static AxisModel ToModel(this SmartwaiverSetup entity)
        {
            if (entity == null) return null;
            return new AxisModel
            {
                API4Key = entity.API4Key,
                CompanyID = entity.CompanyID,
                StoreID = entity.StoreID,
                SmartwaiverSetupID = entity.SmartwaiverSetupID
            };
        }

        /// <summary>
        /// A null model leaves the entity untouched. Otherwise the key and ids are overwritten and
        /// the common fields updated.
        /// </summary>
        public static SmartwaiverSetup UpdateEntity(this SmartwaiverSetup entity, AxisModel model)
        {
            if (model == null) return entity;
            entity.API4Key = model.API4Key;
            HelperFunctions.UpdateCommonFields(entity);
            entity.CompanyID = model.CompanyID;
            entity.StoreID = model.StoreID;
            return entity;
        }
    }
}
