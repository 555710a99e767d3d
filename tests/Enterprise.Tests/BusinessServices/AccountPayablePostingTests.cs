using System;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using AxisBaseDataService.Interfaces;
using AxisBusinessService.Accounting.Interfaces;
using AxisConstantLibrary;
using AxisDataService.Interfaces.Accounting;
using Enterprise.Tests.DataLayer;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.BusinessServices
{
    /// <summary>
    /// AxisDataService.Implementation's lookup of the accounts-payable posting of a vendor invoice on the store database.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class AccountPayablePostingTests
    {
        private readonly StoreDatabase _store;

        public AccountPayablePostingTests(StoreDatabase store)
        {
            _store = store;
            store.UseLocator();
        }

        /// <summary>The accounting settings of a store with no accounting package; the lookup asks nothing else.</summary>
        private class NoAccountingPackage : RealProxy
        {
            public NoAccountingPackage() : base(typeof(IAccountingService)) { }
            public override IMessage Invoke(IMessage msg) => new ReturnMessage(AccountingPackageType.None, null, 0, null, (IMethodCallMessage)msg);
        }

        [Fact]
        public void WithNoPackageAPostingTiedToAnAccountingFileIsNotFound()
        {
            long invoiceId;
            using (var db = new TALLARIOEntities())
            {
                var vendor = db.Vendors.Add(new Vendor { VendorName = "Posting Arms", VendorTerms = "Net 30" }.InStore(_store));
                var invoice = db.VendorInvoices.Add(new VendorInvoice { Vendor = vendor, InvoiceReferenceNumber = "INV-AP1", InvoiceDueDate = DateTime.Today, InvoiceAmount = 80m }.InStore(_store));
                var file = new FileInformation { FileInformationId = Guid.NewGuid(), CompanyStoreId = _store.InstalledStore.CompanyStoreID, FilePath = "books.qbw", Active = true };
                var account = new AccountTypeAssociation
                {
                    AccountingTypeAssociationId = Guid.NewGuid(),
                    AccountType = new AccountType { AccountTypeId = (byte)AccountingAccountType.Shipping, TypeName = "Shipping" },
                    CompanyStoreId = _store.InstalledStore.CompanyStoreID,
                    FileInformation = file,
                    Active = true
                };
                var filed = new ApPosting { ApPostingId = Guid.NewGuid(), VendorInvoice = invoice };
                filed.ApPostingItems.Add(new ApPostingItem { ApPostingItemId = Guid.NewGuid(), AccountTypeAssociation = account, Amount = 80m });
                db.ApPostings.Add(filed);
                db.SaveChanges();
                invoiceId = invoice.VendorInvoiceID;
            }

            using (var unitOfWork = _store.Locator.GetInstance<IDataServiceUnitOfWork>())
            {
                Assert.Null(unitOfWork.ResolveDataService<IAccountPayablePostingDataService>()
                    .GetAPPostingByID(invoiceId, null, (IAccountingService)new NoAccountingPackage().GetTransparentProxy()));
            }
        }
    }
}
