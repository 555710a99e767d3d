/*
 * Handles NICS E-Check logs and credentials, and each method resolves INicsECheckDataService. Log
 * saves and credential saves both load an entity by ID. If it exists, its translator updates it;
 * otherwise a new entity is created with common fields set. Either way the data service then
 * commits.
 */
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.FirearmServices;
using AxisBusinessService.Model.Firearms;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Net;
using AxisBusinessService.Implementation.Translators;
using AxisDataService.Interfaces.FirearmServices;
using TALLARIO.DataLayer;
using VALSAVEX.Common.Infrastructure.Resources;

namespace AxisBusinessService.Implementation.FirearmServices
{
    [Export(typeof(INicsECheckBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class NicsECheckBusinessService : BusinessServiceBase, INicsECheckBusinessService
    {        
        /// <summary>
        /// ServicePointManager applies to the whole process, so constructing this service sets TLS
        /// 1.2 as the only protocol for later outbound HTTPS connections in the process.
        /// </summary>
        public NicsECheckBusinessService()
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }
        public IEnumerable<NicsECheckLogModel> GetNicsECheckLogs(NicsECheckLogRequestModel request)
        {
            // The translation is deferred: each log becomes a model only as the result is
            // enumerated.
            return ResolveDataService<INicsECheckDataService>().GetMany(request)
                .Select(x => { return NicsECheckLogTranslator.ToModel(x); });
        }        
        public long AddUpdateNicsECheckLogs(NicsECheckLogModel model)
        {
            var nicsECheckDataService = ResolveDataService<INicsECheckDataService>();
            var data = nicsECheckDataService.GetNicsECheckLog(model.NicsECheckLogID);
            // A found entity gets the model's fields copied onto it; otherwise a new entity is
            // created, so the same call either inserts or updates.
            if (data != null)
            {
                NicsECheckLogTranslator.UpdateEntity(data, model);
            }
            else
            {
                data = model.ToNewEntity();
                data.SetCommonFields();
                nicsECheckDataService.Create(data);
            }

            nicsECheckDataService.Commit();

            // Read after Commit, so a newly created log reports the ID it was stored with.
            return data.NicsECheckLogID;
        }

        public NicsECheckLogModel GetNicsECheckLogModel(long id)
        {            
            return ResolveDataService<INicsECheckDataService>().GetNicsECheckLog(id).ToModel();
        }


        public void AddUpdateNicsECheckCredentials(NicsECheckCredentialModel model)
        {
            var nicsECheckDataService = ResolveDataService<INicsECheckDataService>();
            var data = nicsECheckDataService.GetNicsECheckCredential(model.NicsECheckCredentialID);
            if (data != null)
            {
                NicsECheckCredentialTranslator.UpdateEntity(data, model);
            }
            else
            {
                data = model.ToNewEntity();
                data.SetCommonFields();
                nicsECheckDataService.Create(data);
            }

            // Unlike the log save, this returns nothing, so a caller that needs a new credential's
            // ID must read it back.
            nicsECheckDataService.Commit();
        }
        public NicsECheckCredentialModel GetNicsECheckCredential(int id)
        {
            return ResolveDataService<INicsECheckDataService>().GetNicsECheckCredential(id).ToModel();
        }
        public NicsECheckCredentialModel GetActiveNicsECheckCredential()
        {
            return ResolveDataService<INicsECheckDataService>().GetActiveNicsECheckCredential().ToModel();
        }
    }
}
