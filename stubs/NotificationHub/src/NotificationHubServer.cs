/*
 * Stand-in host of the SignalR notification server (not in the tree): serves NotificationHub at the
 * clients' MessagingServiceUrl (SignalR's default path /signalr below it) through OWIN's HttpListener
 * server.
 *     mono NotificationHub.exe http://127.0.0.1:47811/
 */
using System;
using System.Threading;
using Microsoft.AspNet.SignalR;
using Microsoft.Owin.Hosting;
using Owin;

namespace Axis.SignalR.Server
{
    public class NotificationHubServer : IDisposable
    {
        private readonly IDisposable _webApp;

        public NotificationHubServer(string url)
        {
            var members = new GroupMembers();
            var resolver = new DefaultDependencyResolver();
            resolver.Register(typeof(NotificationHub), () => new NotificationHub(members));
            _webApp = WebApp.Start(url, app => app.MapSignalR(new HubConfiguration { Resolver = resolver }));
        }

        public void Dispose()
        {
            _webApp.Dispose();
        }

        public static void Main(string[] args)
        {
            using (new NotificationHubServer(args[0]))
            {
                Console.WriteLine("NotificationHub at " + args[0] + "; Ctrl+C stops.");
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
        }
    }
}
