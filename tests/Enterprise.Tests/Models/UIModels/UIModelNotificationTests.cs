using System.Collections.Generic;
using UIModels;
using Xunit;

namespace Enterprise.Tests.Models.UIModels
{
    public class UIModelNotificationTests
    {
        [Fact]
        public void ListenerHearsChangesMadeThroughSetPropertyAndOnPropertyChanged()
        {
            var row = new BoundBookImport();
            var line = new ReceivedItem();
            var heard = new List<string>();
            row.PropertyChanged += (sender, args) => heard.Add(args.PropertyName);
            line.PropertyChanged += (sender, args) => heard.Add(args.PropertyName);

            row.LogNumber = "101";
            line.QtyReceived = 2;

            Assert.Contains("LogNumber", heard);
            Assert.Contains("QtyReceived", heard);
        }
    }
}
