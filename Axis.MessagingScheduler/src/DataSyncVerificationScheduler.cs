/*
 * Checks on a Quartz schedule whether cloud data sync is healthy and reports the result as one
 * message sent through NotificationMessageClient. Execute builds a fresh
 * DataSyncVerificationMessage, and then the status of two services, a DNS lookup and a web API
 * query each fill in part of it. Each problem found is also logged and passed to SendNotification,
 * which emails a support address read from the key-value store. All emails pass one throttle whose
 * last-sent time is kept in the key-value store, so it covers every check within a run and across
 * separate runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.ServiceProcess;
using FenveNor.Services.Core;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces;
using AxisBusinessService.Interfaces.Common;
using AxisBusinessService.Interfaces.CompanyStoreServices;
using AxisBusinessService.Interfaces.KeyValueServices;
using AxisBusinessService.Model.Common;
using AxisCommonModel;
using AxisConstantLibrary.Enums;
using AxisWrapper.Interface;
using Axis.WebAPIClient;
using Axis.WebAPIClient.Interfaces.Models;
using Axis.Enterprise.DIContainer;
using Axis.Enterprise.Models.DataSync;
using Axis.Shared.Common.Logging;
using Axis.SignalR.Client.Implementation;
using Axis.SignalR.Messages;
using Microsoft.Practices.ServiceLocation;
using Quartz;

namespace Axis.MessagingScheduler
{
    /// <summary>
    /// Defines the <see cref=" DataSyncVerificationScheduler" />.
    /// This scheduler will check all the cloud and multistore services are running
    /// or not along with getting details of inactive multistores with their last active date & time.
    /// In this case we will notify our support team via e-mail and SignalR Message.
    /// </summary>
    public class DataSyncVerificationScheduler : IJob
    {
        #region Properties
        /// <summary>
        /// Gets the WebApiAuthentication.
        /// </summary>
        protected IAccessToken WebapiAuthenticationSvc => _webApiAuthenticationSvc ?? (_webApiAuthenticationSvc = DorveTroLocator.GetInstance<IAccessToken>(AxisConstantLibrary.AccessTokenDependencyKey.MULTISTORE_WEBAPI));
        #endregion
        #region Members
        /// <summary>
        /// Defines the _dataSyncVerificationMessage.
        /// </summary>
        private DataSyncVerificationMessage _dataSyncVerificationMessage;

        /// <summary>
        /// Defines the _webApiAuthenticationSvc.
        /// </summary>
        private static IAccessToken _webApiAuthenticationSvc;
        #endregion
        #region Methods

        /// <summary>
        /// Execute the DataSyncVerification Scheduler.
        /// </summary>
        /// <param name="context">The context<see cref="IJobExecutionContext"/>.</param>
        public void Execute(IJobExecutionContext context)
        {
            // The store record supplies the StoreId used to filter the web API result, while the
            // details supply the feature flags checked next.
            var companyStore = ServiceLocator.Current.GetInstance<ICompanyStoreBusinessService>().GetCompanyStore();
            var companyStoreDetails = ServiceLocator.Current.GetInstance<ICompanyStoreBusinessService>().GetCompanyStoreDetails();

            // When neither the API nor multistore is enabled, the run ends here: no checks, emails
            // or message.
            if ((companyStoreDetails.IsApiEnabled == false) && (companyStoreDetails.IsMultistoreEnabled == false))
            { return; }

            // A new message is made on every run, and the helper methods below write into this
            // field, so they must be called after this line.
            _dataSyncVerificationMessage = new DataSyncVerificationMessage();

            SetCloudServiceRunningStatus(ServiceNames.AxisDataSyncToCloud);
            SetCloudServiceRunningStatus(ServiceNames.AxisDataSyncFromCloud);

            CheckInternetConnection();
            SetStoreWebApiDataSyncStatus(companyStore.StoreId);

            // The message is sent even when every check passed, carrying whatever each step
            // recorded.
            NotificationMessageClient.Instance.SendMessage(_dataSyncVerificationMessage);
        }

        /// <summary>
        /// The SetCloudServiceRunningStatus.
        /// </summary>
        /// <param name="serviceName">The serviceName<see cref="ServiceNames"/>.</param>
        private void SetCloudServiceRunningStatus(ServiceNames serviceName)
        {
            // A controller is resolved on each call, and its name must be set before Status is
            // read.
            var serviceCtl = DorveTroLocator.GetInstance<IServiceController>();
            serviceCtl.ServiceName = serviceName.ToString();

            try
            {
                // Status is read inside the try, so if reading it fails, neither running flag is
                // set for this service and the catch reports the exception text instead.
                var isRunning = serviceCtl.Status == ServiceControllerStatus.Running;

                if (serviceName == ServiceNames.AxisDataSyncToCloud) _dataSyncVerificationMessage.IsToCloundServiceRunning = isRunning;
                if (serviceName == ServiceNames.AxisDataSyncFromCloud) _dataSyncVerificationMessage.IsFromCloundServiceRunning = isRunning;

                // A running service produces no email or log entry.
                if (isRunning) return;

                var logMessage = $"{serviceName} is not running";
                SendNotification(logMessage);
                LogManager.WriteLog(LoggingKey.MessagingScheduler, LogSeverityEnum.Critical, $"{nameof(DataSyncVerificationScheduler)}: {logMessage}");
            }
            catch (Exception ex)
            {
                var logMessage = $"{serviceName} - {ex.Message}";
                SendNotification(logMessage);
                LogManager.WriteException(LoggingKey.MessagingScheduler, ex, $"{nameof(DataSyncVerificationScheduler)}: {logMessage}");
            }
        }

        /// <summary>
        /// The SetStoreWebApiDataSyncStatus.
        /// </summary>
        /// <param name="storeId">the storeId<see cref="int"/>.</param>
        private void SetStoreWebApiDataSyncStatus(int storeId)
        {
            try
            {

                // The base URL is the first value under the key "AxisWebAppUrl", and the bearer
                // token comes from the lazily resolved static access-token service.
                var response = ApiClient.Configure(ServiceLocator.Current.GetInstance<IKeyValueBusinessService>()
                                .GetKeyValueLookupList("AxisWebAppUrl").FirstOrDefault())
                    .SetRoute(AxisConstantLibrary.WebApiRoutes.DATA_SYNC_INACTIVESTORES_BY_COMPANYID, WebapiAuthenticationSvc.GetAccessToken())
                    .Get<List<StoreDataSyncStatus>>();

                // An API error is stored and logged, but no email is sent for it.
                if (!string.IsNullOrEmpty(response.Error))
                {
                    _dataSyncVerificationMessage.OtherGeneralMessage = response.Error;
                    LogManager.WriteLog(LoggingKey.MessagingScheduler, LogSeverityEnum.Critical, $"{nameof(DataSyncVerificationScheduler)}: {_dataSyncVerificationMessage.OtherGeneralMessage}");
                    return;
                }

                var storeList = response.Content;

                // Null content leaves InActiveStores unset and sends no notification.
                if (storeList == null) return;

                // Only entries matching this store's id are kept, a store with no name under an empty
                // name. ToDictionary throws on a duplicate StoreName.
                _dataSyncVerificationMessage.InActiveStores =
                    storeList
                        .Where(x => x.StoreId == storeId)
                        .ToDictionary(x => x.StoreName ?? string.Empty, x => x.LastActiveDateTime);


                // Counts every returned store, not only the filtered ones, so any inactive store
                // triggers the notification.
                if (storeList.Count <= 0) return;
                // For example, if the API returns two stores and neither matches storeId,
                // InActiveStores becomes empty but this notification is still sent.
                SendNotification("Stores are Inactive");
                LogManager.WriteLog(LoggingKey.MessagingScheduler, LogSeverityEnum.Critical, $"{nameof(DataSyncVerificationScheduler)}: {"Stores are Inactive"}");
            }
            catch (Exception ex)
            {
                // Any failure lands here, including the call itself, a null response and a
                // duplicate-name error from ToDictionary, and it replaces any earlier
                // OtherGeneralMessage.
                _dataSyncVerificationMessage.OtherGeneralMessage = "Unable to connect to Axis Web API to get the status.";
                SendNotification(_dataSyncVerificationMessage.OtherGeneralMessage);
                LogManager.WriteException(LoggingKey.MessagingScheduler, ex, $"{nameof(DataSyncVerificationScheduler)}: {_dataSyncVerificationMessage.OtherGeneralMessage}");

            }
        }

        /// <summary>
        /// The CheckInternetConnection.
        /// </summary>
        private void CheckInternetConnection()
        {
            try
            {
                // The host looked up is the appSetting "InternetCheckHost" where one is given.
                var hostEntry = Dns.GetHostEntry(System.Configuration.ConfigurationManager.AppSettings["InternetCheckHost"] ?? "www.google.com");
                // IsInternetAvailable is set only when the lookup succeeds; on failure it keeps
                // the value it had when the message was created.
                _dataSyncVerificationMessage.IsInternetAvailable = hostEntry != null;
            }
            catch
            {
                // Any exception from the lookup or the config read is treated as no connection.
                SendNotification("No internet connection");
                LogManager.WriteLog(LoggingKey.MessagingScheduler, LogSeverityEnum.Critical, $"{nameof(DataSyncVerificationScheduler)}: {"No internet connection"}");
            }
        }

        /// <summary>
        /// The SendNotification.
        /// </summary>
        /// <param name="message">The message<see cref="string"/>.</param>
        private void SendNotification(string message)
        {
            // The throttle is checked before the address is looked up, so a suppressed call sends
            // nothing. With a positive throttle time, only the first problem in a run can send an
            // email, because that call records the send time.
            if (EmailThrottle()) return;

            var request = new EmailRequest();
            var emailAddress = ServiceLocator.Current.GetInstance<IKeyValueBusinessService>().GetKeyValueLookupList("CloudNotificationEmailSupport").FirstOrDefault();
            var store = ServiceLocator.Current.GetInstance<ICompanyStoreBusinessService>().GetCompanyStoreDetails();

            // A blank address sends nothing, though EmailThrottle has already stored the current
            // time as the last notification.
            if (!string.IsNullOrWhiteSpace(emailAddress))
            {
                request.ToAddress = $"{emailAddress}";
                // The date and time in the body are the machine's local time.
                request.Body = $"Cloud Data Sync is experiencing issues as of {System.DateTime.Now.ToShortDateString()} at {System.DateTime.Now.ToShortTimeString()}. Reason for this issue is \"{message}\"";
                request.Subject = $"Axis Cloud Notification - {store.CompanyName} - {store.StoreName} - {Environment.MachineName}";
                ServiceLocator.Current.GetInstance<ISendMail>().SendEmail(request);
            }

        }

        /// <summary>
        /// Send email if last sent email is more than one hour
        /// </summary>
        private bool EmailThrottle()
        {
            // Each value is the first entry for its key; the throttle length is in minutes and
            // defaults to 60 when the key has no value.
            var throttleMinutes = ServiceLocator.Current.GetInstance<IKeyValueBusinessService>().GetKeyValueLookupList("CloudNotificationEmailThrottleTime").FirstOrDefault();
            var lastSendTimeValue =
                ServiceLocator.Current
                        .GetInstance<IKeyValueBusinessService>()
                        .GetKeyValueLookupList("CloudNotificationEmailLastNotification")
                        .FirstOrDefault();

            // With no recorded send time, the throttle never applies, and the time is recorded
            // below.
            if (lastSendTimeValue != null)
            {
                // Example: last sent at 10:00 with a throttle of 30 gives an end of 10:30. A call
                // at 10:20 returns true and is suppressed, while a call at 10:31 falls through. A
                // value that fails to parse throws out of this method.
                var throttleEndTime = System.DateTime.Parse(lastSendTimeValue, CultureInfo.InvariantCulture).ToUniversalTime().AddMinutes(throttleMinutes != null ? Convert.ToInt32(throttleMinutes) : 60);
                if (throttleEndTime > System.DateTime.Now.ToUniversalTime()) return true;
            }
            // The local time is written in the invariant culture so the Parse above reads it back.
            // It is written only when the throttle lets a call through, which starts the next
            // window.
            ServiceLocator.Current
                .GetInstance<IKeyValueBusinessService>()
                .SetKeyValueLookup("CloudNotificationEmailLastNotification", System.DateTime.Now.ToString(CultureInfo.InvariantCulture), "", true);
            return false;
        }

        /// <summary>
        /// The ScheduleOn.
        /// </summary>
        /// <returns>The <see cref="TriggerBuilder"/>.</returns>
        public static TriggerBuilder ScheduleOn()
        {
            // In Quartz cron, the seconds field 0/40 matches seconds 0 and 40, so the job fires
            // twice a minute, with gaps of 40 and then 20 seconds.
            return TriggerBuilder.Create().StartNow().WithCronSchedule("0/40 * * * * ?");
        }

        #endregion
    }
}
