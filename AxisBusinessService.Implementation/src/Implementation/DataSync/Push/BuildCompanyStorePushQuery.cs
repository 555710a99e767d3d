/*
 * Supplies the query of company store rows to push, limited to the store this installation is
 * configured for, and exported through MEF so a push pipeline can resolve it by entity type.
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
    [Export(typeof(IBuildDataPushQuery<CompanyStore>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class BuildCompanyStorePushQuery : BusinessServiceBase, IBuildDataPushQuery<CompanyStore>
    {
        public IQueryable<CompanyStore> BuildPushQuery()
        {
            using (this.ServiceDataAccessHandle)
            {
                // The store ID read from application settings narrows the result to that one
                // store's row, so rows with any other CompanyStoreID are never returned here.
                var storeID = ApplicationSettingsHelper.GetStoreId();
                return this.DataServiceUnitOfWork.DataAccessService.NoTracking<CompanyStore>().Where(cs => cs.CompanyStoreID == storeID).OrderBy(c => c.CompanyStoreID);
            }
        }

        public IQueryable<CompanyStore> BuildPushQuery(IList<string> identifierList)
        {
            throw new NotImplementedException();
        }
    }
}
