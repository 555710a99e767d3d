/*
 * Runs a manual data sync of one data type to the store server. PerformManualDataSync stores the
 * run's settings in instance fields, builds the outbound messages, then adds and saves a tracking
 * record, and only after that sends the messages one by one. To build the messages, it resolves
 * the IBuildDataPushQuery<T> export for the entity type, loads the matching records into a list
 * and cuts it into numbered batches. Batch size comes from a per-type default or a positive
 * configured override. One Guid per run links the tracking record to every message, and concurrent
 * calls on one instance would overwrite each other's fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Axis.Enterprise.DIContainer;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Implementation.DataSync.Model;
using AxisBusinessService.Interfaces;
using AxisBusinessService.Interfaces.DataSync;
using AxisBusinessService.Interfaces.DataSync.Push;
using AxisBusinessService.Model.ManualDataSync;
using AxisConstantLibrary;
using AxisDataService.Interfaces.DataSync;
using DradaRex.Common.AxisMessages.Contract;
using DradaRex.Common.AxisMessagingProcessor.Contract;
using AxisCommonModel.Enums;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Logging;

namespace AxisBusinessService.Implementation.DataSync
{
    using System.ComponentModel.Composition;
    using System.ComponentModel.DataAnnotations;
    using System.Linq.Expressions;
    using VALSAVEX.Common.Infrastructure.Resources;

    [Export(typeof(IPerformManualDataSync)), PartCreationPolicy(CreationPolicy.NonShared)]
    public class PerformManualDataSyncService : BusinessServiceBase, IPerformManualDataSync
    {
        /// <summary>
        /// Requested ManualDataSyncType kept as an int, which is why every branch in
        /// CreateMessagesByType casts the enum before comparing.
        /// </summary>
        private int _dataType;
        /// <summary>
        /// When true, no records are queried and a single download-only message is built instead.
        /// </summary>
        private bool _isDownloadOnly;
        /// <summary>
        /// New for every run; becomes the tracking record's key and is stamped on every message
        /// built in that run.
        /// </summary>
        private Guid _syncTrackingId;
        /// <summary>
        /// Messages built during a run, sent in list order after the tracking record is saved.
        /// </summary>
        private IList<AxisStoreManualSyncOutboundMessage> _messages;
        /// <summary>
        /// Null means a full sync of the type; a non-null list selects the filtered query overload
        /// and marks data messages as selective.
        /// </summary>
        private IList<string> _identifierList;
        private IMessageTransporter _messageTransporter;

        public PerformManualDataSyncService()
        {
            // Created once per instance and emptied at the start of each run rather than replaced.
            _messages = new List<AxisStoreManualSyncOutboundMessage>();
        }

        /// <summary>
        /// Builds the messages of the type, saves the tracking record of the run, then sends the
        /// messages to the store server in order.
        /// </summary>
        public void PerformManualDataSync(ManualDataSyncType dataType, bool isDownloadOnly, IList<string> identifierList = null)
        {
            _dataType = (int)dataType;
            _isDownloadOnly = isDownloadOnly;
            _identifierList = identifierList;
            _syncTrackingId = Guid.NewGuid();
            // Instance fields outlive a call, so without this a second run on the same instance
            // would send the previous run's messages again.
            _messages.Clear();

            // Building, adding the tracking record and saving share one data access handle; if
            // building throws (unmapped type or empty selective sync), nothing is saved or sent.
            using (ServiceDataAccessHandle)
            {
                CreateMessagesByType();
                AddDataSyncTrackingRecords();
                SaveChanges();
            }

            // Sending starts only after the save and runs outside the data access handle; if one
            // send throws, the remaining messages are not sent while the tracking record stays
            // saved.
            foreach (var message in _messages)
            {
                MessageTransporter.SendMessage(message);
            }
        }

        #region private methods
        /// <summary>
        /// A lazy instantiation of message transporter for manual data sync
        /// </summary>
        private IMessageTransporter MessageTransporter
        {
            get
            {
                // Resolved from DorveTroLocator on first use and reused for later sends on this
                // instance, so a run that fails before sending never resolves it.
                if (_messageTransporter == null)
                {
                    _messageTransporter = DorveTroLocator.GetInstance<IMessageTransporter>(Axis.Enterprise.DIContainer.Types.MessageTransporterType.POS_DESKTOP_STORE_SERVER);                    
                }

                return _messageTransporter;
            }
        }

        /// <summary>
        ///     Creates the Data Sync Axis message given the passed in data type and sync tracking id and adds it to the queue
        /// </summary>
        private void CreateMessagesByType()
        {
            // Maps each sync type to its entity type and batch size; a branch with no argument
            // uses the default of 25 records per message, while Product uses 15 and SalesOrder
            // uses 1.
            if (_dataType == (int)ManualDataSyncType.StoreData)
            {
                CreateMessages<CompanyStore>();
            }
            else if (_dataType == (int)AxisConstantLibrary.ManualDataSyncType.GiftCard)
            {
            CreateMessages<TALLARIO.DataLayer.GiftCard>();
            }
            else if (_dataType == (int)AxisConstantLibrary.ManualDataSyncType.Product)
            {
                CreateMessages<TALLARIO.DataLayer.Product>(15);
            }
            else if (_dataType == (int)AxisConstantLibrary.ManualDataSyncType.Customer)
            {
                CreateMessages<DataSyncCustomer>(5);
            }
			else if (_dataType == (int)AxisConstantLibrary.ManualDataSyncType.Range)
            {
                CreateMessages<TALLARIO.DataLayer.Range>();
			}
			else if (_dataType == (int)AxisConstantLibrary.ManualDataSyncType.RangeLane)
            {
                CreateMessages<TALLARIO.DataLayer.RangeLane>();
            }
			else if (_dataType == (int)AxisConstantLibrary.ManualDataSyncType.RangeLaneReservation)
            {
                CreateMessages<RangeLaneReservation>();
            }
			else if (_dataType == (int)AxisConstantLibrary.ManualDataSyncType.ClosedDay)
            {
                CreateMessages<TALLARIO.DataLayer.ClosedDay>();
            }
			else if (_dataType == (int)AxisConstantLibrary.ManualDataSyncType.SalesOrder)
            {
                CreateMessages<TALLARIO.DataLayer.SalesOrder>(1);
            }
			else if (_dataType == (int)AxisConstantLibrary.ManualDataSyncType.ClassType)
            {
                CreateMessages<TALLARIO.DataLayer.RangeClassType>(1);
            }
			else if (_dataType == (int)AxisConstantLibrary.ManualDataSyncType.ClassDefinition)
			{
				CreateMessages<TALLARIO.DataLayer.RangeClassDefinition>(1);
			}
			else if (_dataType == (int)AxisConstantLibrary.ManualDataSyncType.ClassReservation)
			{
				CreateMessages<TALLARIO.DataLayer.RangeClassReservation>(5);
			}
			else if (_dataType == (int)AxisConstantLibrary.ManualDataSyncType.Membership)
			{
				CreateMessages<TALLARIO.DataLayer.Membership>(5);
			}
			else if (_dataType == (int)AxisConstantLibrary.ManualDataSyncType.RangeBay)
			{
				CreateMessages<TALLARIO.DataLayer.RangeBay>();
			}
			else if (_dataType == (int)AxisConstantLibrary.ManualDataSyncType.MembershipMember)
			{
				CreateMessages<TALLARIO.DataLayer.MembershipMember>(5);
			}
			else if (_dataType == (int)AxisConstantLibrary.ManualDataSyncType.MembershipIncentive)
            {
                CreateMessages<TALLARIO.DataLayer.MembershipIncentive>();
            }
            else if (_dataType == (int)AxisConstantLibrary.ManualDataSyncType.MembershipIncentiveProduct)
            {
                CreateMessages<TALLARIO.DataLayer.MembershipIncentiveProduct>(5);
            }
            else if (_dataType == (int)AxisConstantLibrary.ManualDataSyncType.MembershipIncentiveAttributeDescriptor)
            {
                CreateMessages<TALLARIO.DataLayer.MembershipIncentiveAttributeDescriptor>(5);
            }
            else if (_dataType == (int)AxisConstantLibrary.ManualDataSyncType.SerialUPC)
            {
                CreateMessages<TALLARIO.DataLayer.SerialUPC>();
            }
            else
            {
                // A data type with no branch above ends the run here, before the tracking record
                // is added.
                throw new NotImplementedException("Push to cloud service failed to resolve for data type " + _dataType);
            }
        }

        /// <summary>
        ///     Creates the Data Sync Axis message given the passed in data type and sync tracking id and adds it to the queue
        /// </summary>
        private void CreateMessages<T>(int recordsPerMessage = 25) where T : class
        {
            int numberOfRecordsToSendToStore = 0; //allows it to send 1 message with no data

            var entriesToSync = new List<T>();

			IBuildDataPushQuery<T> message;

			//if download only we dont have to get data to send to cloud
	        if (!_isDownloadOnly)
	        {
				//retrieve data
				message = ResolveBusinessService<IBuildDataPushQuery<T>>(true);
		        // A null identifier list takes the full query, otherwise the filtered overload;
		        // ToList loads the records so they can be sliced with GetRange below.
		        entriesToSync =  (_identifierList == null ? message.BuildPushQuery() : message.BuildPushQuery(_identifierList)).ToList();
		        numberOfRecordsToSendToStore = entriesToSync.Count();
	        }


			if (numberOfRecordsToSendToStore == 0)
            {
				// A selective sync that matches no records aborts the whole run instead of sending
				// an empty message.
				if (_identifierList != null)
				{
					throw new Exception("Nothing to sync");
				}

                var messageRequest = new ManualSyncBuildMessageRequest
                {
                    SyncTrackingID = _syncTrackingId
                };

                // The request sets only the tracking ID, leaving index, count and paging values at
                // their defaults.
                AxisStoreManualSyncOutboundMessage axisManualPushMessage = ServiceLocator.GetInstance<IManualSyncMessageBuilder>().BuildDownloadOnlyMessage<T>(messageRequest);

                _messages.Add(axisManualPushMessage);
            }
            else
            {
                // The configured override is looked up only when there are records to split.
                recordsPerMessage = GetRecordsPerMessageOverride(recordsPerMessage);

                // Decimal division lets Ceiling round up for a partial last batch, e.g. 53 records
                // at 25 per message give 2.12, so 3 messages.
                int totalNumberOfMessages = (int)Math.Ceiling((decimal)numberOfRecordsToSendToStore / (decimal)recordsPerMessage);
                
                IManualSyncMessageBuilder manualSyncMessageBuilder = ServiceLocator.GetInstance<IManualSyncMessageBuilder>();

                for (int counter = 1; counter <= totalNumberOfMessages; counter++)
                {
                    // Messages are numbered from 1; the skip for message n is recordsPerMessage ×
                    // (n − 1), so 0, 25 and 50 in the 53-record example.
                    var messageRequest = new ManualSyncBuildMessageRequest
                    {
                        MessageIndex = counter,
                        TotalMessages = totalNumberOfMessages,
                        SyncTrackingID = _syncTrackingId,
                        QuerySkipParam = recordsPerMessage * (counter - 1),
                        QueryTakeParam = recordsPerMessage
                    };

                    // Only the last message can be short: with 53 records its skip is 50, 3
                    // remain, and the take drops from 25 to 3; with exactly 50 records the last
                    // take stays 25.
                    if (counter == totalNumberOfMessages)
                    {
                        var remainingNumberOfRecords = numberOfRecordsToSendToStore - messageRequest.QuerySkipParam;
                        if (remainingNumberOfRecords < recordsPerMessage)
                        {
                            messageRequest.QueryTakeParam = remainingNumberOfRecords;
                        }
                    }

                    // Trimming the last take keeps this range inside the list, since GetRange
                    // throws when skip plus take exceeds the count.
                    var entriesToDataSync = entriesToSync.GetRange(messageRequest.QuerySkipParam, messageRequest.QueryTakeParam);

                    AxisStoreManualSyncOutboundMessage axisManualPushMessage = manualSyncMessageBuilder.GenerateMessage<T>(entriesToDataSync, messageRequest.SyncTrackingID, messageRequest.MessageIndex, messageRequest.TotalMessages);

					// The selective flag goes only on data messages, and only when an identifier
					// list was given.
					if (_identifierList != null)
					{
						axisManualPushMessage.IsSelectiveSync = true;
					}

                    _messages.Add(axisManualPushMessage);
                }
            }
        }

        /// <summary>
        /// Get all the records per message override from the configuration settings and if a value exists in the params, use that
        /// </summary>
        private int GetRecordsPerMessageOverride(int recordsPerMessage)
        {
            var manualDataSyncInformationRetriever = ResolveBusinessService<IRetrieveManualDataSyncInformation>(true);
            var recordsPerMessageOverride = manualDataSyncInformationRetriever.GetRecordsPerMessageOverride((ManualDataSyncType)_dataType);

            // A positive configured value replaces the per-type default; zero or a negative value
            // keeps it, so Product stays at 15 unless the setting is above 0.
            if (recordsPerMessageOverride > 0)
            {
               recordsPerMessage = recordsPerMessageOverride;
            }

            return recordsPerMessage;
        }

	    /// <summary>
	    /// Adds a data sync tracking record to axis and saved to the db
	    /// </summary>
	    private void AddDataSyncTrackingRecords()
	    {
			// The tracking record reuses the run's Guid so it can be matched with the messages it
			// covers, and it starts with status Ok.
			var newDataSyncTracking = new MultiStoreDataSyncTracking
			{
                MultiStoreDataSyncTrackingID = _syncTrackingId,
                MultiStoreDataSyncID = ResolveDataService<IManualDataSyncDataService>().GetManualDataSyncIdByDataType(_dataType),
                DateStarted = DateTime.Now,
                SyncStatus = (byte)AxisConstantLibrary.Enums.ManualDataSyncStatus.Ok
            };
            newDataSyncTracking.SetCommonFields();

            LogManager.WriteLog(LoggingKey.ManualDataSyncLogType, LogSeverityEnum.Info, 
                string.Format("DataSyncID: {0} - {1}", newDataSyncTracking.MultiStoreDataSyncID, EnumHelper.GetAttribute<DisplayAttribute>(AxisConstantLibrary.Enums.ManualDataSyncStatus.Ok).Name));
            // The record is only added to the unit of work here; PerformManualDataSync persists it
            // through SaveChanges right after this call.
            DataServiceUnitOfWork.DataAccessService.Add(newDataSyncTracking);
	    }
	    #endregion
    }
}
