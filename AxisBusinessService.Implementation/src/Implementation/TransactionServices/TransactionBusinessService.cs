/*
 * Records web sales and serves voided-transaction reports. CreateWebTransaction builds a
 * transaction, a detail that carries one product purchase, an optional tax row and a payment, and
 * stages each in the unit of work inherited from BusinessServiceBase before committing them with
 * one SaveChanges call. Company and store ids come from that base class. The employee data service
 * supplies the employee id for the sale. The transaction data service answers the two
 * voided-transaction queries, and their results are returned unchanged.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.TaxServices;
using AxisBusinessService.Interfaces.TransactionServices;
using AxisBusinessService.Model.Report;
using AxisDataService.Interfaces.EmployeeServices;
using AxisDataService.Interfaces.TransactionDataServices;
using Axis.Shared.Interfaces.Enums;

namespace AxisBusinessService.Implementation.TransactionServices
{
    /// <summary>
    /// NonShared gives each importer its own instance, so per-instance data access state is not
    /// shared.
    /// </summary>
    [Export(typeof(ITransactionBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class TransactionBusinessService : BusinessServiceBase, ITransactionBusinessService
    {
        /// <summary>
        /// Used only by CreateWebTransaction to fill in the transaction's employee.
        /// </summary>
        private readonly IEmployeeDataService _employeeDataService;
        /// <summary>
        /// Backs only the voided-transaction reads; the web sale is written through the unit of
        /// work instead.
        /// </summary>
        private readonly ITransactionDataService _transactionDataService;

        /// <summary>
        /// MEF supplies both data services when it composes this part.
        /// </summary>
        [ImportingConstructor]
        public TransactionBusinessService(IEmployeeDataService employeeDataService,
                                          ITransactionDataService transactionDataService)
        {
            _employeeDataService = employeeDataService;
            _transactionDataService = transactionDataService;
        }

        /// <summary>
        /// Records a finished web sale as one transaction with one detail and one payment, all
        /// saved together by the single SaveChanges call at the end.
        /// </summary>
        public Transaction CreateWebTransaction(int customerId, long productId, decimal regularPrice,
            decimal priceCharged, decimal taxCollected, string productPurchaseDescription = "")
        {
            // One timestamp is taken once so the transaction, detail, purchase and payment all
            // share the same time.
            var now = DateTime.Now;
            // CompanyId and StoreId come from the base service, so every row created in this
            // method belongs to the same company and store.
            var transaction = new Transaction
                              {
                                  CompanyID = CompanyId,
                                  StoreID = StoreId,
                                  TransTimeStamp = now,
                                  CustomerID = customerId,
                                  EmployeeID = _employeeDataService.GetWebEmployeeId(),
                                  TransactionStatus = "C",
                                  TransactionType = 2,
                                  Taxable = true,
                                  UpdateDateTime = now,
                                  UpdateUserID = -100,
                                  UpdateMachineName = Environment.MachineName,
                                  Active = true
                              };
            // Add only stages the row; nothing is written until SaveChanges below.
            DataServiceUnitOfWork.DataAccessService.Add(transaction);

            // The discount reason is set only when the charged price differs from the regular
            // price. For example, regular 20.00 charged at 18.00 gets the web discount type, while
            // 20.00 charged at 20.00 gets an empty string. The detail links to the transaction
            // object rather than an id, so both can be saved together.
            var transDetail = new TransactionDetail
                              {
                                  CompanyID = CompanyId,
                                  StoreID = StoreId,
                                  Transaction = transaction,
                                  ProductPurchase = new ProductPurchase
                                                    {
                                                        CompanyID = CompanyId,
                                                        StoreID = StoreId,
                                                        ProductID = productId,
                                                        RegularPrice = regularPrice,
                                                        PriceCharged = priceCharged,
                                                        DiscountReason = priceCharged != regularPrice ? AxisConstantLibrary.DiscountConstants.TypeWeb : string.Empty,
                                                        ProductDescription =  productPurchaseDescription,
                                                        UpdateDateTime = now,
                                                        UpdateUserID = -100,
                                                        UpdateMachineName = Environment.MachineName,
                                                        Active = true
                                                    },
                                  UpdateDateTime = now,
                                  UpdateUserID = -100,
                                  UpdateMachineName = Environment.MachineName,
                                  Active = true
                              };
            // The product purchase has no Add call of its own; it is attached only as this
            // detail's navigation property.
            DataServiceUnitOfWork.DataAccessService.Add(transDetail);

            // Zero tax skips the lookup; nonzero tax is recorded only if a web tax rate exists,
            // otherwise it is dropped from tax rows but still charged in the payment.
            if (taxCollected != decimal.Zero)
            {
                // The tax rate service is resolved at call time and only when tax is nonzero.
                // GetWebTaxRate opens its own data access handle scope.
                var taxRate = ResolveBusinessService<ITaxRateBusinessService>(true).GetWebTaxRate();
                // A tax row added here joins the purchase's tax collection, so it is saved along
                // with the purchase.
                if (taxRate != null)
                    transDetail.ProductPurchase.ProductPurchaseTaxes.Add(new ProductPurchaseTax
                                                                     {
                                                                         CompanyID = CompanyId,
                                                                         StoreID = StoreId, 
                                                                         TaxRateID = taxRate.TaxRateID,
                                                                         TaxAmount = taxCollected
                                                                     });
            }

            // The payment is the price plus tax. For example, 18.00 charged with 1.26 tax gives a
            // payment of 19.26, whether or not a tax row was written above.
            var paymentDetail = new TransactionPaymentDetail
                                {
                                    CompanyID = CompanyId,
                                    StoreID = StoreId,
                                    Transaction = transaction,
                                    TransactionDateTime = now,
                                    TransactionType = TransactionTypeEnum.Sale.ToString(),
                                    PaymentTypeID = 14,
                                    PaymentAmount = priceCharged + taxCollected,
                                    UpdateDateTime = now,
                                    UpdateUserID = -100,
                                    UpdateMachineName = Environment.MachineName,
                                    Active = true
                                };
            DataServiceUnitOfWork.DataAccessService.Add(paymentDetail);

           // This single save covers every row staged above. The transaction is returned only
           // after it succeeds, because an exception here skips the return.
           SaveChanges();
            return transaction;
        }

        public ObservableCollection<VoidedTransactionsModel> GetVoidedTransactions(DateTime startDate, DateTime endDate)
        {
            // Passes the dates straight through; range checks and inclusiveness are up to the data
            // service.
            return _transactionDataService.GetVoidedTransactions(startDate, endDate);
        }

        /// <summary>
        /// Passes both arguments through like GetVoidedTransactions.
        /// </summary>
        public ObservableCollection<VoidedTransactionDetailModel> GetVoidedTransactionDetails(long transactionId, bool isVoidedFirearm)
        {
            // isVoidedFirearm is handed on unchanged; which details it selects is decided by the
            // data service.
            return _transactionDataService.GetVoidedTransactionDetails(transactionId, isVoidedFirearm);
        }
    }
}
