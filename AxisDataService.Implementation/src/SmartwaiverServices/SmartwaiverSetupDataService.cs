/*
 * Reads and stores SmartwaiverSetup rows through the inherited DataAccessService. GetMany returns
 * the active rows for one company and store, Get loads one row by id, and Create only stages an
 * entity until Commit calls SaveChanges.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBaseDataService.Implementation;
using AxisCommonModel;
using AxisDataService.Interfaces;
using TALLARIO.DataLayer;

namespace AxisDataService.Implementation.SmartwaiverServices
{
    [Export(typeof(ISmartwaiverSetupDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SmartwaiverSetupDataService : DataServiceBase, ISmartwaiverSetupDataService
    {
   

        public IEnumerable<SmartwaiverSetup> GetMany(CompanyStoreModel request)
        {
            // A zero id counts as not given and falls back to the service's own CompanyId
            // (likewise StoreId below), and the caller's request object itself is changed.
            if (request.CompanyId == 0)
            {
                request.CompanyId = this.CompanyId;
            }

            if (request.StoreId == 0)
            {
                request.StoreId = this.StoreId;
            }

            // ToList runs the query before returning, so the caller gets loaded rows.
            return DataAccessService.All<SmartwaiverSetup>()
                .Where(entity => entity.CompanyID == request.CompanyId && entity.StoreID == request.StoreId && entity.Active)
                .ToList();
        }

        public SmartwaiverSetup Get(int id)
        {
            return DataAccessService.GetById<SmartwaiverSetup>(id);

        }

        public void Create(SmartwaiverSetup entity)
        {
            DataAccessService.Add<SmartwaiverSetup>(entity);
        }

        public void Commit()
        {
            DataAccessService.SaveChanges();
        }
    }

}
