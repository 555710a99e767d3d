/*
 * Provides the gift card push query: all active gift cards in GiftCardID order, with no store
 * filter, exported through MEF under the gift card push-query contract.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

using TALLARIO.DataLayer;

using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;

using AxisBusinessService.Interfaces.DataSync.Push;

namespace AxisBusinessService.Implementation.DataSync.Push
{
    [Export(typeof(IBuildDataPushQuery<GiftCard>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class BuildGiftCardPushQuery : BusinessServiceBase, IBuildDataPushQuery<GiftCard>
    {
        public IQueryable<GiftCard> BuildPushQuery()
        {
            using (this.ServiceDataAccessHandle)
            {
                // Inactive cards are left out, and ordering by GiftCardID gives callers a fixed
                // order when they page or batch through the results.
                return this.DataServiceUnitOfWork.DataAccessService.NoTracking<GiftCard>().Where(g => g.Active).OrderBy(g => g.GiftCardID);
            }
        }

        public IQueryable<GiftCard> BuildPushQuery(IList<string> identifierList)
        {
            throw new NotImplementedException();
        }
    }
}
