/*
 * Sends a CustomerMessage through the transporter registered as POSDesktopToStoreServer and checks
 * the result on disk. The StoreServer queue folder under the test output is emptied first, then
 * the container is initialized and one message is sent. The single file that appears is parsed as
 * JSON to check the enclosed-type header and the body fields.
 */
using System;
using System.IO;
using System.Linq;
using Axis.Enterprise.DIContainer;
using DradaRex.Common.AxisMessagingProcessor.Contract;
using DradaRex.Store.StoreMessages.Contract.Messages;
using DradaRex.Store.StoreMessageTransporter;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Enterprise.Tests.Messaging
{
    public class StoreMessageTransporterTests
    {
        [Fact]
        public void SentMessageArrivesInTheStoreServerQueue()
        {
            // App.config: connection string "NServiceBus/Transport" (database StoreQueues) and the
            // UnicastBusConfig mapping that sends the store messages to the queue "StoreServer".
            var queue = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Queues", "StoreQueues", "nsb", "StoreServer");
            // Clearing leftovers from earlier runs is what lets Single below find exactly one
            // file; a second file would make it throw.
            if (Directory.Exists(queue)) Directory.Delete(queue, true);

            StoreMessageTransportorDiInitialize.Instance.InitializeComponent();
            var transporter = DorveTroLocator.GetInstance<IMessageTransporter>("POSDesktopToStoreServer");
            transporter.SendMessage(new CustomerMessage { CompanyID = 12, CompanyStoreID = 4, UserName = "clerk" });

            var row = JObject.Parse(File.ReadAllText(Directory.GetFiles(queue).Single()));
            Assert.Equal(typeof(CustomerMessage).AssemblyQualifiedName, (string)row["Headers"]["NServiceBus.EnclosedMessageTypes"]);
            // The body is a JSON string held inside the row's JSON, so it is parsed a second time.
            var body = JObject.Parse((string)row["Body"]);
            Assert.Equal(12, (int)body["CompanyID"]);
            Assert.Equal("clerk", (string)body["UserName"]);
        }
    }
}
