/*
 * Declares reads and inserts for Smartwaiver setup rows: many by company and store request, one by
 * int id, plus Create and a separate parameterless Commit.
 */
using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using AxisCommonModel;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces
{
    /// <summary>
    /// Data service contract of SmartwaiverSetupDataService: CRUD Smartwaiver settings.
    /// </summary>
    public interface ISmartwaiverSetupDataService : IDataService, IDataServiceInitialize
    {
        IEnumerable<SmartwaiverSetup> GetMany(CompanyStoreModel request);

        SmartwaiverSetup Get(int id);

        void Create(SmartwaiverSetup entity);

        void Commit();
    }
}
