/*
 * Builds manual-sync outbound messages for an entity type T. BuildMessage takes one page of the
 * push query from IBuildDataPushQuery<T>, BuildDownloadOnlyMessage builds one empty message marked
 * download-only, and BuildUploadOnlyMessage cuts a sequence supplied by the caller into numbered
 * batches. All of them pass their rows to GenerateMessage, which converts them through
 * IEntityToStoreMessageConverter<T> and stamps tracking id, company, store, user, UTC time and
 * index and total. The user name is looked up once, at construction, from the configured employee
 * id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.DataSync.Push;
using AxisBusinessService.Model.ManualDataSync;
using AxisDataService.Interfaces.EmployeeServices;
using DradaRex.Common.AxisMessages.Contract;

namespace AxisBusinessService.Implementation.DataSync.Push
{
    [Export(typeof(IManualSyncMessageBuilder))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ManualSyncMessageBuilder : BusinessServiceBase, IManualSyncMessageBuilder
    {
        /// <summary>
        /// Fixed when the instance is built and reused for every message it creates.
        /// </summary>
        private readonly string _userName;
        private ManualSyncBuildMessageRequest _request;

        [ImportingConstructor]
        public ManualSyncMessageBuilder(IEmployeeDataService employeeDataService)
        {
            _userName = employeeDataService.GetEmployeeNameByID(ApplicationSettingsHelper.GetEmployeeId());
        }

        public AxisStoreManualSyncOutboundMessage BuildMessage<T>(ManualSyncBuildMessageRequest request) where T : class
        {
            // GenerateMessage runs inside the using block and calls ToList, so the query is read
            // before the handle is disposed.
            using (ServiceDataAccessHandle)
            {
                _request = request;
                // Pages by the request, e.g. QuerySkipParam 200 and QueryTakeParam 100 yield rows
                // 201 to 300 of the query.
                var queryBuilder = ResolveBusinessService<IBuildDataPushQuery<T>>(true).BuildPushQuery().Skip(request.QuerySkipParam).Take(request.QueryTakeParam);

                return GenerateMessage(queryBuilder, request.SyncTrackingID, request.MessageIndex, request.TotalMessages);
            }
        }

        public AxisStoreManualSyncOutboundMessage BuildDownloadOnlyMessage<T>(ManualSyncBuildMessageRequest request) where T : class
        {
            _request = request;
            // Take(0) hands the converter an empty list; below, index and total are reset to 1 of
            // 1 whatever the request held.
            var queryBuilder = ResolveBusinessService<IBuildDataPushQuery<T>>(true).BuildPushQuery().Take(0);

            var message = GenerateMessage(queryBuilder, request.SyncTrackingID, request.MessageIndex, request.TotalMessages);
            message.MessageIndex = 1;
            message.TotalMessages = 1;
            message.IsDownloadOnlySync = true;

            return message;
        }

        public void BuildUploadOnlyMessage<T>(IEnumerable<T> messageDataQuery, int recordsPerMessage, int totalMessages, Guid syncTrackingId,
                                              IList<AxisStoreManualSyncOutboundMessage> messages) where T : class
        {
            // Null input adds nothing; otherwise messages is appended to, never cleared.
            if (messageDataQuery == null || messages == null)
            {
                return;
            }

            // Materialized once so the source is enumerated a single time and each batch slices
            // the in-memory list.
            var queryBuilder = messageDataQuery.ToList();

            // With recordsPerMessage 50 and totalMessages 3, skips are 0, 50 and 100; if the
            // source is shorter, later batches are empty but still added.
            for (var currentIndex = 1; currentIndex <= totalMessages; currentIndex++)
            {
                var request = new ManualSyncBuildMessageRequest
                {
                    MessageIndex = currentIndex,
                    TotalMessages = totalMessages,
                    SyncTrackingID = syncTrackingId,
                    QuerySkipParam = recordsPerMessage * (currentIndex - 1),
                    QueryTakeParam = recordsPerMessage
                };

                var batch = queryBuilder.Skip(request.QuerySkipParam).Take(request.QueryTakeParam).ToList();

                var message = GenerateMessage(batch, request.SyncTrackingID, request.MessageIndex, request.TotalMessages);

                messages.Add(message);
            }
        }

        public AxisStoreManualSyncOutboundMessage GenerateMessage<T>(IEnumerable<T> messageDataQuery, Guid syncTrackingId, int messageIndex, int messageTotal) where T : class
        {
            // The fields set after this line overwrite anything the converter put on the outer
            // message.
            var message = ServiceLocator.GetInstance<IEntityToStoreMessageConverter<T>>().ConvertToStoreMessage(messageDataQuery.ToList(), _userName);

            message.DataSyncTrackingID = syncTrackingId;
            message.CompanyID = CompanyId;
            message.CompanyStoreID = StoreId;
            message.UserName = _userName;
            message.Timestamp = DateTime.Now.ToUniversalTime();
            message.MessageIndex = messageIndex;
            message.TotalMessages = messageTotal;

            return message;
        }
    }
}
