using System;
using Axis.Enterprise.DIContainer;
using Axis.Shared.Interfaces;
using AxisCommonModel;
using DradaRex.Common.AxisMessages.Contract;
using DradaRex.Common.AxisMessagingProcessor.Contract;
using Microsoft.Practices.ServiceLocation;

namespace AxisBusinessService.Implementation.DataSync.RequestProcessors
{
    /// <summary>
    /// Stamps a data sync message with the current company, store and user and sends it to the store
    /// server, the way the data layer's own sync messages go.
    /// </summary>
    public abstract class DataSyncRequestProcessorBase
    {
        protected void Send(AxisStoreMessage message)
        {
            Stamp(message);
            DorveTroLocator.GetInstance<IMessageTransporter>(Axis.Enterprise.DIContainer.Types.MessageTransporterType.POS_DESKTOP_STORE_SERVER).SendMessage(message);
        }

        /// <summary>
        /// Sets the company, store, user and UTC time on a message, or on a message carried inside another.
        /// </summary>
        protected static void Stamp(AxisStoreMessage message)
        {
            var applicationSettings = ServiceLocator.Current.GetInstance<IApplicationSettingsHelper>();
            var userContext = ServiceLocator.Current.TryResolve<IUserContext>();

            message.CompanyID = applicationSettings.GetCompanyId();
            message.CompanyStoreID = applicationSettings.GetStoreId();
            message.UserName = userContext != null ? userContext.EmployeeName : string.Empty;
            message.Timestamp = DateTime.Now.ToUniversalTime();
        }
    }
}
