/*
 * Reads and stores E4473 attachments through the DataAccessService inherited from DataServiceBase.
 * Create only hands an entity to Add, and the change is written when Commit calls SaveChanges, so
 * callers create first and commit afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

using TALLARIO.DataLayer;

using AxisBaseDataService.Implementation;

using AxisDataService.Interfaces.FirearmServices;

namespace AxisDataService.Implementation.FirearmServices
{
    [Export(typeof(IE4473AttachmentDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class E4473AttachmentDataService : DataServiceBase, IE4473AttachmentDataService
    {
        public E4473Attachment Get(Int64 id)
        {
            // Looks up by ID alone, without the active, company or store checks that GetMany
            // applies.
            return DataAccessService.GetById<E4473Attachment>(id);
        }

        public IEnumerable<E4473Attachment> GetMany()
        {
            // ToList runs the query immediately and returns only active rows for the base class's
            // company and store.
            return DataAccessService.All<E4473Attachment>()
                                    .Where(entity => entity.Active)
                                    .Where(entity => entity.CompanyID == CompanyId && entity.StoreID == StoreId).ToList();
        }

        public void Create(E4473Attachment entity)
        {
            DataAccessService.Add(entity);
        }
        
        public void Commit()
        {
            DataAccessService.SaveChanges();
        }
    }
}
