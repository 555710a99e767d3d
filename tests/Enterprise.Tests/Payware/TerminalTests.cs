using System;
using Axis.Shared.Interfaces.Enums;
using Axis.Shared.Interfaces;
using Enterprise.Tests.DataLayer;
using VALSAVEX.Common.Payware;
using Xunit;

namespace Enterprise.Tests.Payware
{
    /// <summary>
    /// VALSAVEX.Common.Payware's terminal as the store's container builds it (one per process):
    /// AxisBusinessService.Implementation's terminal service finds no PaymentTerminal row
    /// (AxisDataService.Implementation), so the settings come from the config file's terminalConfiguration, a PIN pad
    /// on this machine with hosts on 127.0.0.1 (nothing is sent there).
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class TerminalTests
    {
        private readonly StoreDatabase _store;

        public TerminalTests(StoreDatabase store)
        {
            _store = store;
            store.UseLocator();
        }

        private Terminal SharedTerminal => (Terminal)_store.Locator.GetInstance<IPaywareTerminal>();

        [Fact]
        public void FullSameDayReturnIsAVoidOtherwiseACreditAndADebitReturnAlwaysADebitReturn()
        {
            var terminal = SharedTerminal;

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
            Assert.NotNull(SharedTerminal);

            var ex = Assert.Throws<Exception>(() => new Terminal());
            Assert.Contains("already initialized", ex.Message);
        }
    }
}
