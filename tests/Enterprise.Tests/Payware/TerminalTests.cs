using System;
using System.Collections.Generic;
using Axis.Shared.Interfaces.Enums;
using AxisBusinessService.Interfaces.PaymentTerminalServices;
using AxisBusinessService.Model.DataModels;
using Microsoft.Practices.ServiceLocation;
using VALSAVEX.Common.Payware;
using Xunit;

namespace Enterprise.Tests.Payware
{
    public class TerminalTests
    {
        /// <summary>
        /// The terminal settings as the PaymentTerminal table gives them: a PIN pad on this machine
        /// and hosts on 127.0.0.1 (nothing is sent there).
        /// </summary>
        private class StoredTerminalConfiguration : IPaymentTerminalBusinessService
        {
            public PaymentTerminalModel GetPaymentTerminalConfiguration()
            {
                return new PaymentTerminalModel
                {
                    IPAddress = "127.0.0.1",
                    Port = 5015,
                    Timeout = 15,
                    TransactionURL = "https://127.0.0.1/transaction",
                    AlternateURL = "https://127.0.0.1/alternate",
                    RecurringSetupURL = "https://127.0.0.1/recurring",
                    AlternateRecurringURL = "https://127.0.0.1/recurring-alternate",
                    ClientID = "100",
                    UserID = "1",
                    UserPassword = "pw",
                    MerchantKey = "key"
                };
            }

            public int GetPaymentTerminalDevice(string machineName)
            {
                return 0;
            }

            public void SetSharedDataContext(AxisBaseDataService.Interfaces.IDataServiceUnitOfWork dataServiceUnitOfWork)
            {
            }

            public void SetSaveChangeFlag(bool flag)
            {
            }
        }

        private class OneServiceLocator : ServiceLocatorImplBase
        {
            private readonly IPaymentTerminalBusinessService _service = new StoredTerminalConfiguration();

            protected override object DoGetInstance(Type serviceType, string key)
            {
                return _service;
            }

            protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
            {
                yield return _service;
            }
        }

        /// <summary>
        /// The terminal may be built once per process, so all tests share this one.
        /// </summary>
        private static readonly Lazy<Terminal> SharedTerminal = new Lazy<Terminal>(() =>
        {
            var locator = new OneServiceLocator();
            ServiceLocator.SetLocatorProvider(() => locator);
            return new Terminal();
        });

        [Fact]
        public void CardSaleWithoutADeviceOrHostIsNotApproved()
        {
            var terminal = SharedTerminal.Value;
            terminal.Clear();
            terminal.SetPaymentType(PaymentTypeEnum.Cash, TransactionTypeEnum.Sale, DateTime.Today, 12.50m, 12.50m);
            terminal.SetCard("4111111111111111");
            terminal.SetAmount("12.50");

            Assert.False(terminal.RunTransaction());
            Assert.False(terminal.IsApproved());
            Assert.Equal("Declined", terminal.GetTerminalResultMessage(terminal.ResultCode));
        }

        [Fact]
        public void FullSameDayReturnIsAVoidOtherwiseACreditAndADebitReturnAlwaysADebitReturn()
        {
            var terminal = SharedTerminal.Value;

            terminal.SetPaymentType(PaymentTypeEnum.Cash, TransactionTypeEnum.Return, DateTime.Today, -20m, 20m);
            Assert.True(terminal.IsVoidPaymentType);

            terminal.SetPaymentType(PaymentTypeEnum.Cash, TransactionTypeEnum.Return, DateTime.Today.AddDays(-1), -20m, 20m);
            Assert.False(terminal.IsVoidPaymentType);

            terminal.SetPaymentType(PaymentTypeEnum.Debit, TransactionTypeEnum.Return, DateTime.Today.AddDays(-1), -5m, 20m);
            Assert.True(terminal.IsVoidPaymentType);
        }

        [Fact]
        public void ASecondTerminalCannotBeBuilt()
        {
            Assert.NotNull(SharedTerminal.Value);

            var ex = Assert.Throws<Exception>(() => new Terminal());
            Assert.Contains("already initialized", ex.Message);
        }
    }
}
