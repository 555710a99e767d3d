/*
 * Reads, adds and deletes acknowledgement records through the inherited data access service;
 * Create and Remove only stage changes, which reach storage when Commit runs.
 */
using System.ComponentModel.Composition;
using System.Linq;

using AxisBaseDataService.Implementation;
using AxisBaseDataService.Interfaces;

using TALLARIO.DataLayer;

using AxisDataService.Interfaces.ZenlaNex;

using AxisBusinessService.Model.ZenlaNex;


namespace AxisDataService.Implementation.ZenlaNex
{
    [Export(typeof(IAcknowledgementDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AcknowledgementDataService : DataServiceBase, IAcknowledgementDataService, IDataServiceInitialize, IDataService
    {

        public ZenlaNexAcknowledgement Get(long id)
        {
            return DataAccessService.GetById<ZenlaNexAcknowledgement>(id);
        }

        public System.Collections.Generic.IEnumerable<ZenlaNexAcknowledgement> GetMany(AcknowledgementRequestModel request)
        {
            // Each request field filters only when it is not the empty string; otherwise it
            // matches every record. For example, AccountId "" with ShipToId "S1" returns all
            // records with ShipToID "S1", whatever their account.
            return
                DataAccessService.All<ZenlaNexAcknowledgement>()
                    .Where(entity => request.FenveNorOrderNumber == "" || entity.FenveNorOrderNumber == request.FenveNorOrderNumber)
                    .Where(entity => request.AccountId == "" || entity.AccountId == request.AccountId)
                    .Where(entity => request.ShipToId == "" || entity.ShipToID == request.ShipToId)
                    .Where(entity => request.PurchaseOrderNumber == "" || entity.PurchaseOrderNumber == request.PurchaseOrderNumber && entity.MergedPurchaseOrderNumber != "")
                    .ToList();
        }

        public void Create(ZenlaNexAcknowledgement entity)
        {
            DataAccessService.Add(entity);
        }

        public void Commit()
        {
            DataAccessService.SaveChanges();
        }

        public void Remove(ZenlaNexAcknowledgement entity)
        {
            DataAccessService.Delete(entity);
        }
    }
}
