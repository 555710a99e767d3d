/*
 * Keeps one lazily opened connection to the hub named NotificationHub, at the URL read from the
 * MessagingServiceUrl app setting. Every public call goes through the Proxy property. That
 * property opens the connection on first use, and again after the Closed event has cleared the
 * connected flag. Incoming NotificationMessage payloads go to
 * SubscriptionTracking.ExecuteOnReceived, so a subscribe call both joins the hub group named by
 * the message type and records the local handler there. Connection state lives in static fields
 * that every instance shares.
 */
using System;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.Composition;
using Axis.Shared.Common.Logging;
using Axis.SignalR.Client.Interfaces;
using Axis.SignalR.Messages;
using Microsoft.AspNet.SignalR.Client;

namespace Axis.SignalR.Client.Implementation
{
    [PartCreationPolicy(CreationPolicy.Shared)]
    [Export(typeof(INotificationMessageClient))]
    public class NotificationMessageClient : INotificationMessageClient
    {
        /// <summary>
        /// Backing field for Instance, filled on the first read.
        /// </summary>
        private static NotificationMessageClient _instance;

        private NotificationMessageClient()
        {
        }

        public static NotificationMessageClient Instance
        {
            get { return _instance ?? (_instance = new NotificationMessageClient()); }
        }

        /// <summary>
        /// Created once; later reconnects reuse it and only call Start again, so the event handlers
        /// and the NotificationMessage handler are wired a single time.
        /// </summary>
        private HubConnection _hubConnection;

        protected static IHubProxy _proxy;
        private static object _syncRoot = new object();
        /// <summary>
        /// Set only after Start has completed. It is cleared by the Closed event or by a failed
        /// start, and either one makes the next Proxy read try to connect again.
        /// </summary>
        private static bool _isConnected = false;

        private IHubProxy Proxy
        {
            get
            {
                // Checked outside and again inside the lock, so concurrent callers run one
                // InitializeConnection while already connected reads skip the lock.
                if (!_isConnected)
                {
                    lock (_syncRoot)
                    {
                        if (!_isConnected)
                        {
                            InitializeConnection();
                        }
                    }
                }

                // May still be null if the first connection attempt failed, or may belong to a
                // closed connection, which is why callers check _isConnected afterwards.
                return _proxy;
            }
        }

        private void InitializeConnection()
        {
            try
            {
                LogManager.WriteLog(LogSeverityEnum.Info, "Messaging Service: Initializing Connection");
            
                if (_hubConnection == null)
                {
                    var messagingServiceUrl = ConfigurationManager.AppSettings["MessagingServiceUrl"];
                    LogManager.WriteLog(LogSeverityEnum.Info, "Messaging Service: Messaging Service URL is: " + messagingServiceUrl);
                    _hubConnection = new HubConnection(messagingServiceUrl);
                    _hubConnection.Closed += OnHubConnectionClose;
                    _hubConnection.Error += OnHubConnectionError;
                    _proxy = _hubConnection.CreateHubProxy("NotificationHub");
                    _proxy.On<AxisMessageContainer>("NotificationMessage", SubscriptionTracking.ExecuteOnReceived);
                }

                LogManager.WriteLog(LogSeverityEnum.Info, "Messaging Service: Starting Connection");

                // Blocks until the start task finishes; a failure surfaces here as an exception,
                // is caught below and leaves the flag false.
                _hubConnection.Start().Wait();
                _isConnected = true;

                LogManager.WriteLog(LogSeverityEnum.Info, "Messaging Service: Connecting");
            }
            catch (Exception ex)
            {
                _isConnected = false;
                LogManager.WriteLog(LogSeverityEnum.Error,"Messaging Service: InitializeConnection failed");
                LogManager.WriteException(ex, "Exception Occurred:");
            }
        }

        private void OnHubConnectionError(Exception ex)
        {

            LogManager.WriteException(ex,"OnHubConnectionError");
        }

        private void OnHubConnectionClose()
        {
            _isConnected = false;
        }

        public void SendMessage(IMessage message)
        {
            // Reading Proxy may connect; if connecting fails, the send is skipped without
            // throwing.
            var proxy = Proxy;
            if(_isConnected)
                proxy.Invoke<AxisMessageContainer>("SendNotification", new AxisMessageContainer(message));
        }

        public void TrySendMessage(IMessage message)
        {
            LogManager.WriteLog(LogSeverityEnum.Info, "TrySendMessage: " + message);
            ExecuteIgnoreException(()=>SendMessage(message));
        }

        public void SubscribeToMessage<T>(Action<IMessage> handler) where T : IMessage
        {
            LogManager.WriteLog(LogSeverityEnum.Info, $"Message {handler} subscribed: ");

            var proxy = Proxy;
            if (_isConnected)
            {
                // Joins the server group for T first. The local handler is recorded only while
                // connected, so a failed connect leaves no handler behind.
                proxy.Invoke<IMessage>("JoinGroup", typeof(T));
                SubscriptionTracking.Subscribe<T>(handler);
            }
        }

        public void OnActiveSubscriberCountReceived(Action<int> callbackAction)
        {
            LogManager.WriteLog(LogSeverityEnum.Info, $"Message {callbackAction} OnActiveSubscriberCountReceived: ");
            // Registers the callback for ActiveSubscribersCount pushes;
            // RequestActiveSubscriberCount asks the hub for one group's count.
            ExecuteIgnoreException(()=>
                Proxy.On<int>("ActiveSubscribersCount",callbackAction));
        }

        public void RequestActiveSubscriberCount(Type groupName)
        {
            LogManager.WriteLog(LogSeverityEnum.Info, $"Message {groupName} RequestActiveSubscriberCount: ");
            ExecuteIgnoreException(()=>Proxy.Invoke<Type>("GetActiveSubscribersCount",groupName));
        }

        private void ExecuteIgnoreException(Action work)
        {
            try { work(); }
            catch (Exception ex) { LogManager.WriteException(ex,"ExecuteIgnoreException"); }
        }

        public bool IsProxyCreated
        {
            // True once a proxy has been built, even if the connection later closed or never
            // started.
            get { return _proxy!=null; }
        }

        public void UnSubscribeToMessage<T>() where T : IMessage
        {
            var proxy = Proxy;
            // Unlike the other calls this does not check _isConnected, so a failed connect reaches
            // the caller as an exception.
            proxy.Invoke<IMessage>("LeaveGroup", typeof(T));
            SubscriptionTracking.Unsubscribe<T>();
        }
    }
}
