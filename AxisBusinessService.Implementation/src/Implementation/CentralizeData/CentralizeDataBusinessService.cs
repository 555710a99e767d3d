#if !NOT_LFMD
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Amazon;
using Amazon.Runtime.CredentialManagement;
using Amazon.SQS;
using Amazon.SQS.Model;
using FenveNor.Services.Core.Configuration;
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBaseDataService.Implementation;
using AxisConstantLibrary.Enums;
using AxisBusinessService.Interfaces.CaseQuantityServices;
using AxisBusinessService.Interfaces.CentralizeData;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Model.Enums;
using AxisBusinessService.Model.Requests;
using AxisBusinessService.ThirdPartyDataExport.CentralizeData;
using AxisCommonModel.Product;
using AxisDataService.Interfaces.KeyValueLookup;
using Axis.Shared.Common.Helpers;
using Axis.Shared.Common.Logging;
using Jil;
using LinqKit;
using POSAdminServiceClient.POSAdminServiceReference;
// ReSharper disable InconsistentNaming

namespace AxisBusinessService.Implementation.CentralizeData
{
    [Export(typeof (ICentralizeDataBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class CentralizeDataBusinessService : BusinessServiceBase, ICentralizeDataBusinessService
    {
        private readonly IProductBusinessService _productBusinessService;
        private readonly ICaseQuantityBusinessService _caseQuantityBusinessService;
        private readonly string _awsAccessKeyId = "YOUR_AWS_ACCESS_KEY_ID";
        private readonly string _awsSecretAccessKey = "YOUR_AWS_SECRET_ACCESS_KEY";
        private readonly RegionEndpoint _awsRegion = RegionEndpoint.USWest2;
        private readonly bool _isTest;
        private readonly ICompanyStoreSettings _companyStoreSettings;
        private readonly int _companyId;
        private readonly int _storeId;
        private const int MaxSaveCount = 100;
        private const string LogPrefix = "Centralize Data:";
        private const string InventoryUrl = "https://sqs.us-west-2.amazonaws.com/000000000000/AxisInventoryQueue";
        private const string TransactionUrl = "https://sqs.us-west-2.amazonaws.com/000000000000/AxisTransactionsQueue";
        private const string StoreUrl = "https://sqs.us-west-2.amazonaws.com/000000000000/AxisStoreQueue";
        private const string CompanyUrl = "https://sqs.us-west-2.amazonaws.com/000000000000/AxisCompanyQueue";
        private const string CustomerUrl = "https://sqs.us-west-2.amazonaws.com/000000000000/AxisCustomerQueue";
        private const string ReceivingUrl = "https://sqs.us-west-2.amazonaws.com/000000000000/AxisReceivingQueue";
        private const string UrlConfigString = "CentralizeData{0}Url";

        private const string InventoryUrlTest = "https://sqs.us-west-2.amazonaws.com/000000000000/DevAxisInventoryQueue";
        private const string TransactionUrlTest = "https://sqs.us-west-2.amazonaws.com/000000000000/DevAxisTransactionsQueue";
        private const string StoreUrlTest = "https://sqs.us-west-2.amazonaws.com/000000000000/DevAxisStoreQueue";
        private const string CompanyUrlTest = "https://sqs.us-west-2.amazonaws.com/000000000000/DevAxisCompanyQueue";
        private const string CustomerUrlTest = "https://sqs.us-west-2.amazonaws.com/000000000000/DevAxisCustomerQueue";
        private const string ReceivingUrlTest = "https://sqs.us-west-2.amazonaws.com/000000000000/DevAxisReceivingQueue";
        private const string TestUrlConfigString = "CentralizeData{0}UrlTest";

        private string GetInventoryUrl()
        {
            string url;
            if (!_isTest)
            {
                url = ConfigurationManager.AppSettings[string.Format(UrlConfigString, "Inventory")];
                if (url == null)
                    return InventoryUrl;
            }
            else
            {
                url = ConfigurationManager.AppSettings[string.Format(TestUrlConfigString, "Inventory")] ??
                      InventoryUrlTest;
            }
            return url;
        }

        private string GetTransactionUrl()
        {
            string url;
            if (!_isTest)
            {
                url = ConfigurationManager.AppSettings[string.Format(UrlConfigString, "Transaction")];
                if (url == null)
                    return TransactionUrl;
            }
            else
            {
                url = ConfigurationManager.AppSettings[string.Format(TestUrlConfigString, "Transaction")] ??
                      TransactionUrlTest;
            }
            return url;
        }

        private string GetCustomerUrl()
        {
            string url;
            if (!_isTest)
            {
                url = ConfigurationManager.AppSettings[string.Format(UrlConfigString, "Customer")];
                if (url == null)
                    return CustomerUrl;
            }
            else
            {
                url = ConfigurationManager.AppSettings[string.Format(TestUrlConfigString, "Customer")] ??
                      CustomerUrlTest;
            }
            return url;
        }

        private string GetCompanyUrl()
        {
            string url;
            if (!_isTest)
            {
                url = ConfigurationManager.AppSettings[string.Format(UrlConfigString, "Company")];
                if (url == null)
                    return CompanyUrl;
            }
            else
            {
                url = ConfigurationManager.AppSettings[string.Format(TestUrlConfigString, "Company")] ?? CompanyUrlTest;
            }
            return url;
        }

        private string GetStoreUrl()
        {
            string url;
            if (!_isTest)
            {
                url = ConfigurationManager.AppSettings[string.Format(UrlConfigString, "Store")];
                if (url == null)
                    return StoreUrl;
            }
            else
            {
                url = ConfigurationManager.AppSettings[string.Format(TestUrlConfigString, "Store")] ?? StoreUrlTest;
            }
            return url;
        }

        private string GetReceivingUrl()
        {
            string url;
            if (!_isTest)
            {
                url = ConfigurationManager.AppSettings[string.Format(UrlConfigString, "Receiving")];
                if (url == null)
                    return ReceivingUrl;
            }
            else
            {
                url = ConfigurationManager.AppSettings[string.Format(TestUrlConfigString, "Receiving")] ??
                      ReceivingUrlTest;
            }
            return url;
        }

        private readonly IKeyValueLookupDataService _keyValueLookupDataService;

        [ImportingConstructor]
        public CentralizeDataBusinessService(ICompanyStoreSettings companyStoreSettings,
            IProductBusinessService productBusinessService,
            ICaseQuantityBusinessService caseQuantityBusinessService,
            IKeyValueLookupDataService keyValueLookupDataService)
        {
            _isTest = GetIsTest();
            if (_isTest)
            {
                _awsAccessKeyId = "YOUR_TEST_AWS_ACCESS_KEY_ID";
                _awsSecretAccessKey = "YOUR_TEST_AWS_SECRET_ACCESS_KEY";
            }
            CredentialProfileOptions awsCredentialOptions = new CredentialProfileOptions
            {
                AccessKey = _awsAccessKeyId,
                SecretKey = _awsSecretAccessKey
            };
            CredentialProfile awsCredentialsUser = new CredentialProfile("default", awsCredentialOptions)
            {
                Region = _awsRegion
            };
            new NetSDKCredentialsFile().RegisterProfile(awsCredentialsUser);
            _companyStoreSettings = companyStoreSettings;
            _companyId = companyStoreSettings.CompanyId;
            _storeId = companyStoreSettings.StoreId;
            _productBusinessService = productBusinessService;
            _caseQuantityBusinessService = caseQuantityBusinessService;
            _keyValueLookupDataService = keyValueLookupDataService;
            IsCentralizeDataActive = GetIsCentralizeDataActive();
        }

        public void CentralizeData(CentralizeDataTypeEnum type = CentralizeDataTypeEnum.All)
        {
            if (!IsCentralizeDataActive)
                return;
            if (type == CentralizeDataTypeEnum.All || type == CentralizeDataTypeEnum.CompanyStore)
            {
                ProcessCompany();
                ProcessStore();
            }
            if (type == CentralizeDataTypeEnum.All || type == CentralizeDataTypeEnum.Customers)
                ProcessCustomers();
            if (type == CentralizeDataTypeEnum.All || type == CentralizeDataTypeEnum.Products)
                ProcessProducts();
            if (type == CentralizeDataTypeEnum.All || type == CentralizeDataTypeEnum.Transactions)
            {
                ProcessTransactions();
                ProcessVoidedTransactions();
            }
            if (type == CentralizeDataTypeEnum.All || type == CentralizeDataTypeEnum.Receiving)
                ProcessReceiving();
        }

        #region Company

        private void ProcessCompany()
        {
            try
            {
                DateTime companyDateLastRun = GetLastRun(AxisConstantLibrary.KeyLookupName.CentralDataCompanyUpdateDateTime);

                using (TALLARIOEntities context = new TALLARIOEntities())
                {
                    Company company = GetCompany(context, companyDateLastRun);
                    if (company == null) return;
                    if (SendCompany(company))
                    {
                        companyDateLastRun = company.UpdateDateTime;
                        var changedDate = companyDateLastRun.AddMilliseconds(1000 - companyDateLastRun.Millisecond);
                        SetLastRun(AxisConstantLibrary.KeyLookupName.CentralDataCompanyUpdateDateTime, AxisConstantLibrary.KeyLookupDescription.CentralDataCompanyUpdateDateTime,
                            changedDate);
                    }
                }
            }
            catch (Exception exception)
            {
                LogMessage(LogSeverityEnum.Exception, string.Format("{0} Process Company Error: {1}", LogPrefix, exception.Message));
            }
        }

        private static Company GetCompany(TALLARIOEntities context, DateTime dateLastRun)
        {
            return context.Companies.FirstOrDefault(x => x.UpdateDateTime > dateLastRun);
        }

        private bool SendCompany(Company company)
        {
            CentralCompany companyObject = new CentralCompany
            {
                CompanyId = company.CompanyID, CompanyName = company.CompanyName ?? string.Empty
            };

            return SendCompanyMessage(companyObject);
        }

        private bool SendCompanyMessage(CentralCompany message)
        {
            string json = JSON.Serialize(message);
            if (SendMessages(json, GetCompanyUrl()))
                return true;
            LogMessage(LogSeverityEnum.Information, string.Format("{0} Unable to send Company", LogPrefix));
            return false;
        }

        #endregion

        #region Store

        private void ProcessStore()
        {
            try
            {
                DateTime storeDateLastRun = GetLastRun(AxisConstantLibrary.KeyLookupName.CentralDataStoreUpdateDateTime);
                using (TALLARIOEntities context = new TALLARIOEntities())
                {
                    CompanyStore companyStore = GetCompanyStore(context, storeDateLastRun);
                    if (companyStore == null) return;
                    if (SendCompanyStore(companyStore))
                    {
                        storeDateLastRun = companyStore.UpdateDateTime;
                        var changedDate = storeDateLastRun.AddMilliseconds(1000 - storeDateLastRun.Millisecond);
                        SetLastRun(AxisConstantLibrary.KeyLookupName.CentralDataStoreUpdateDateTime, AxisConstantLibrary.KeyLookupDescription.CentralDataStoreUpdateDateTime,
                            changedDate);
                    }
                }
            }
            catch (Exception exception)
            {
                LogMessage(LogSeverityEnum.Exception,
                    string.Format("{0} Process Company Store Error: {1}", LogPrefix, exception.Message));
            }
        }

        private CompanyStore GetCompanyStore(TALLARIOEntities context, DateTime dateLastRun)
        {
            return context.CompanyStores.FirstOrDefault(
                x => x.UpdateDateTime > dateLastRun && x.CompanyStoreID == _storeId);
        }

        private bool SendCompanyStore(CompanyStore companyStore)
        {
            CentralStore storeObject = new CentralStore
            {
                StoreId = companyStore.CompanyStoreID,
                CompanyId = companyStore.CompanyID,
                StoreName = companyStore.StoreName ?? string.Empty,
                StoreNumber = companyStore.StoreNumber ?? string.Empty,
                Address1 = companyStore.PreferredAddress?.Address1 ?? string.Empty,
                Address2 = companyStore.PreferredAddress?.Address2 ?? string.Empty,
                City = companyStore.PreferredAddress?.AddressCity ?? string.Empty,
                State = companyStore.PreferredAddress?.AddressState ?? string.Empty,
                Zip = companyStore.PreferredAddress?.AddressZip ?? string.Empty,
                Country = companyStore.PreferredAddress?.AddressCountry ?? string.Empty,
                EmailAddress = companyStore.PreferredEmail?.EmailAddr ?? string.Empty,
                Phone = companyStore.PreferredPhone?.PhoneNumber ?? string.Empty
            };

            return SendCompanyStoreMessage(storeObject);
        }

        private bool SendCompanyStoreMessage(CentralStore message)
        {
            string json = JSON.Serialize(message);
            if (SendMessages(json, GetStoreUrl()))
                return true;
            LogMessage(LogSeverityEnum.Information, string.Format("{0} Unable to send Company Store", LogPrefix));
            return false;
        }

        #endregion

        #region Customer

        private void ProcessCustomers()
        {
            try
            {
                DateTime customerDateLastRun =
                    !_centralDbAccount.CentralDbCustomerBaseline ? GetLastRun(AxisConstantLibrary.KeyLookupName.CentralDataCustomerUpdateDateTime) : DateTime.MinValue;
                while (true)
                {
                    using (TALLARIOEntities context = new TALLARIOEntities())
                    {
                        List<Customer> customers = GetCustomers(context, customerDateLastRun);
                        if (!customers.Any()) break;
                        int runQty = customers.Count/300;
                        for (int i = 0; i <= runQty; i++)
                        {
                            List<Customer> customerSubset = customers.Skip(300*i).Take(300).ToList();
                            if (!customerSubset.Any()) break;
                            Customer lastCustomer = customerSubset.Last();
                            if (SendCustomers(customerSubset))
                            {
                                customerDateLastRun = lastCustomer.UpdateDateTime;
                                SetLastRun(AxisConstantLibrary.KeyLookupName.CentralDataCustomerUpdateDateTime, AxisConstantLibrary.KeyLookupDescription.CentralDataCustomerUpdateDateTime,
                                    customerDateLastRun);
                            }
                            else throw new Exception("Unable to send, please check earlier log entries.");
                        }
                        customerDateLastRun = customerDateLastRun.AddMilliseconds(1000 - customerDateLastRun.Millisecond);
                        SetLastRun(AxisConstantLibrary.KeyLookupName.CentralDataCustomerUpdateDateTime, AxisConstantLibrary.KeyLookupDescription.CentralDataCustomerUpdateDateTime,
                            customerDateLastRun);
                    }
                }
            }
            catch (Exception exception)
            {
                LogMessage(LogSeverityEnum.Exception, string.Format("{0} Process Customer Error: {1}", LogPrefix, exception.Message));
            }
        }

        private List<Customer> GetCustomers(TALLARIOEntities context, DateTime dateLastRun)
        {
            return context.Customers.AsNoTracking()
                .Where(x => x.StoreID == _storeId)
                .Where(x => x.UpdateDateTime > dateLastRun)
                .OrderBy(x => x.UpdateDateTime)
                .ThenBy(x => x.CustomerID)
                .Take(5000)
                .ToList();
        }

        private bool SendCustomers(IEnumerable<Customer> customersSubset)
        {
            try
            {
                var customerDetails = customersSubset.Select(customer => new CentralCustomer
                {
                    CustomerId = GetCentralCustomerId(customer.CustomerID),
                    FirstName = customer.FirstName ?? string.Empty,
                    MiddleName = customer.MiddleName ?? string.Empty,
                    LastName = customer.LastName ?? string.Empty,
                    Gender = customer.Gender ?? string.Empty,
                    DateOfBirth =
                    customer.DateOfBirth.HasValue
                            ? string.Format("{0:s}", customer.DateOfBirth.Value)
                            : string.Empty,
                    EmailAddress = customer.PreferredEmail?.EmailAddr ?? string.Empty,
                    Address1 =
                    customer.PreferredAddress?.Address1 ?? string.Empty,
                    Address2 =
                    customer.PreferredAddress?.Address2 ?? string.Empty,
                    AddressType =
                    customer.PreferredAddress?.AddressType ?? string.Empty,
                    City =
                    customer.PreferredAddress?.AddressCity ?? string.Empty,
                    State =
                    customer.PreferredAddress?.AddressState ?? string.Empty,
                    Zip =
                    customer.PreferredAddress?.AddressZip ?? string.Empty,
                    Country =
                    customer.PreferredAddress?.AddressCountry ?? string.Empty,
                    Phone =
                    customer.PreferredPhone?.PhoneNumber ?? string.Empty,
                    UpdateDateTime = string.Format("{0:s}", customer.UpdateDateTime)
                }).ToList();
                var customerList = new CentralCustomerMessage
                {
                    CompanyId = _companyId,
                    StoreId = _storeId,
                    Customers = customerDetails
                };
                return SendCustomerMessages(customerList);
            }
            catch (Exception exception)
            {
                LogMessage(LogSeverityEnum.Exception, exception.Message);
                return false;
            }
        }

        private string GetCentralCustomerId(long customerId)
        {
            return GetCentralId(customerId);
        }

        private bool SendCustomerMessages(CentralCustomerMessage message)
        {
            string json = JSON.Serialize(message);
            if (SendMessages(json, GetCustomerUrl()))
                return true;
            LogMessage(LogSeverityEnum.Information, string.Format("{0} Unable to send Customers", LogPrefix));
            return false;
        }

        #endregion

        #region Products

        private void ProcessProducts()
        {
            try
            {
                DateTime productDateLastRun =
                    !_centralDbAccount.CentralDbProductBaseline ? GetLastRun(AxisConstantLibrary.KeyLookupName.CentralDataProductUpdateDateTime) : DateTime.MinValue;

                using (TALLARIOEntities context = new TALLARIOEntities())
                {
                    List<Product> products = GetProducts(context, productDateLastRun);
                    if (!products.Any()) return;
                    int runQty = products.Count/300;
                    for (int i = 0; i <= runQty; i++)
                    {
                        List<Product> product = products.Skip(300*i).Take(300).ToList();
                        if (!product.Any()) break;
                        Product lastProduct = product.Last();
                        if (SendProducts(product))
                        {
                            productDateLastRun = lastProduct.UpdateDateTime;
                            SetLastRun(AxisConstantLibrary.KeyLookupName.CentralDataProductUpdateDateTime, AxisConstantLibrary.KeyLookupDescription.CentralDataProductUpdateDateTime,
                                productDateLastRun);
                        }
                        else throw new Exception("Unable to send, please check earlier log entries.");
                    }
                    productDateLastRun = productDateLastRun.AddMilliseconds(1000 - productDateLastRun.Millisecond);
                    SetLastRun(AxisConstantLibrary.KeyLookupName.CentralDataProductUpdateDateTime, AxisConstantLibrary.KeyLookupDescription.CentralDataProductUpdateDateTime,
                                productDateLastRun);
                }
            }
            catch (Exception exception)
            {
                LogMessage(LogSeverityEnum.Exception, string.Format("{0} Process Product Error: {1}", LogPrefix, exception.Message));
            }
        }

        private List<Product> GetProducts(TALLARIOEntities context, DateTime dateLastRun)
        {
            return context.Products.AsNoTracking()
                .Where(x => x.StoreID == _storeId)
                .Where(x => _centralDbAccount.CentralDbProductBaseline || x.UpdateDateTime > dateLastRun)
                .OrderBy(x => x.UpdateDateTime)
                .ThenBy(x => x.ProductID)
                .ToList();
        }

        private string GetCentralProductId(long productId)
        {
            return GetCentralId(productId);
        }

        private bool SendProducts(IEnumerable<Product> productsSubset)
        {
            var inventoryDetails = productsSubset.Select(product => new CentralProduct
            {
                ProductId = GetCentralProductId(product.ProductID),
                Upc = product.ProductUPC ?? string.Empty,
                Description = product.ProductDescription ?? string.Empty,
                QoH = product.PhysicalQoH,
                QoO = product.QtyOnOrder,
                Mfg = product.ManufacturerAttribute?.Name ?? string.Empty,
                Item = product.ItemAttribute?.Name ?? string.Empty,
                Dept = product.DepartmentAttribute?.Name ?? string.Empty,
                Price = product.Price,
                AverageCost = product.AverageCost,
                LastCost = product.LastCost,
                UpdateDateTime = string.Format("{0:s}", product.UpdateDateTime),
                ReservedProductId = product.ReservedProductID ?? -1,
                MfgNumber = product.ManufacturerReference
            }).ToList();
            var inventoryList = new CentralProductMessage
            {
                CompanyId = _companyId,
                StoreId = _storeId,
                InventoryItems = inventoryDetails
            };
            string json = JSON.Serialize(inventoryList);
            if (SendMessages(json, GetInventoryUrl()))
                return true;
            LogMessage(LogSeverityEnum.Information,
                string.Format("{0} Unable to send batch of products{1}", LogPrefix, Environment.NewLine));
            return false;
        }

        #endregion

        #region Transaction

        private void ProcessTransactions()
        {
            do
            {
                using (TALLARIOEntities context = new TALLARIOEntities())
                {
                    List<Transaction> transactions = GetTransactions(context);
                    if (!transactions.Any()) return;
                    LogMessage(LogSeverityEnum.Information,
                        string.Format("{0} Transaction Count: {1}", LogPrefix, transactions.Count));
                    ProcessTransactionList(transactions, context);
                    context.SaveChanges();
                    if (transactions.Count < MaxSaveCount || transactions.All(x => !x.IsCentralized)) break;
                }
            } while (true);
        }

        private List<Transaction> GetTransactions(TALLARIOEntities context)
        {
            return context.Transactions
                .Include("TransactionDetails.ProductPurchase.Product")
                .Where(t => t.IsCentralized == false)
                .Where(t => t.Active)
                .Where(t => t.TransactionStatus == "C")
                .Where(t => t.StoreID == _storeId)
                .Take(MaxSaveCount)
                .ToList();
        }
        
        private void ProcessTransactionList(List<Transaction> trans, TALLARIOEntities context, bool isVoid = false)
        {
            var jsonMessages = new List<BatchJson>();
            foreach (var t in trans)
            {
                var centralTransaction = new CentralTransaction
                {
                    IsVoid = isVoid,
                    CompanyId = _companyId,
                    StoreId = _storeId,
                    TransactionId = t.TransactionID,
                    CustomerId = GetCentralCustomerId(t.CustomerID),
                    DateSold = string.Format("{0:s}", t.TransTimeStamp)
                };
                t.IsCentralized = !isVoid;
                var details = new List<CentralDetailInfo>();
                foreach (var tranDetail in t.TransactionDetails.Where(td => td.Active && (td.ProductPurchaseID != null ||
                    td.ProductReturnID != null ||
                    td.OutboundFirearmID != null ||
                    td.InboundFirearmID != null ||
                    td.LayawayPaymentID != null ||
                    td.SpecialOrderPaymentID != null ||
                    td.WorkOrderPaymentID != null)))
                {
                    IList<CentralDetailInfo> dt = null;
                    if (tranDetail.ProductPurchaseID != null && tranDetail.ProductPurchase?.Product != null)
                        dt = GetDetailFromTranDetail(context, tranDetail, tranDetail.ProductPurchase.Product,
                            eComTransactionTypeEnum.StorePurchase);
                    else if (tranDetail.ProductReturnID != null && tranDetail.ProductReturn?.Product != null)
                        dt = GetDetailFromTranDetail(context, tranDetail, tranDetail.ProductReturn.Product,
                            eComTransactionTypeEnum.StoreReturn);
                    else if (tranDetail.OutboundFirearmID != null &&
                             tranDetail.OutboundFirearm.FirearmInventory.UPC != null)
                        dt = GetDetailFromTranDetailForFirearm(tranDetail,
                            tranDetail.OutboundFirearm.FirearmInventory, eComTransactionTypeEnum.StorePurchase);
                    else if (tranDetail.InboundFirearmID != null && tranDetail.InboundFirearm.FirearmInventory.UPC != null)
                        dt = GetDetailFromTranDetailForFirearm(tranDetail,
                            tranDetail.InboundFirearm.FirearmInventory, eComTransactionTypeEnum.StoreReturn);
                    if (dt != null)
                    {
                        dt.Foreach(x => { x.DetailId = tranDetail.TransactionDetailID; });
                        details.AddRange(dt);
                    }
                    IList<CentralDetailInfo> layawaySpecialWorkOrder = null;
                    if (tranDetail.LayawayPaymentID != null)
                        layawaySpecialWorkOrder = GetLayawayDetails(context, (int) tranDetail.LayawayPaymentID.Value);
                    else if (tranDetail.SpecialOrderPaymentID != null)
                        layawaySpecialWorkOrder =
                            GetSpecialOrderDetails(context, (int) tranDetail.SpecialOrderPaymentID.Value);
                    else if (tranDetail.WorkOrderPaymentID != null)
                        layawaySpecialWorkOrder =
                            GetWorkOrderDetails(context, (int) tranDetail.WorkOrderPaymentID.Value);
                    if (layawaySpecialWorkOrder != null)
                    {
                        foreach (var detail in layawaySpecialWorkOrder)
                        {
                            detail.DetailId = tranDetail.TransactionDetailID;
                            if (detail.ProductKitId > 0)
                            {
                                var kitDetail = GetDetailInfoFromProductKitDetail(context, detail.ProductKitId,
                                    eComTransactionTypeEnum.StorePurchase, detail.OrderType, detail.LayawayDetailId ?? detail.WorkOrderDetailId ?? 0);
                                if (kitDetail != null)
                                {
                                    kitDetail.Foreach(x => { x.DetailId = detail.DetailId; });
                                    details.AddRange(kitDetail);
                                }
                            }
                            else if (detail.IsCase)
                                GetCaseUnitProduct(detail);
                            if (detail.ProductKitId == 0 && IsUPCQualified(detail.Upc))
                                details.Add(detail);
                        }
                    }
                }
                if (details.Any())
                {
                    details.Foreach(x => { x.IsVoid = isVoid; });
                    CombineLikeProducts(details);
                    CreateCentralTransaction(details, centralTransaction);
                    jsonMessages.Add(new BatchJson
                    {
                        JsonMessage = JSON.Serialize(centralTransaction),
                        Id = t.TransactionID
                    });
                }
            }
            if (!SendTransactionMessageBatch(jsonMessages, GetTransactionUrl()))
            {
                trans.ForEach(x => { x.IsCentralized = isVoid; });
                return;
            }
            foreach (var centralTransaction in jsonMessages.Where(x => !x.IsSent))
            {
                var tran = trans.FirstOrDefault(x => x.TransactionID == centralTransaction.Id);
                if (tran == null) continue;
                tran.IsCentralized = isVoid;
                LogMessage(LogSeverityEnum.Information,
                    string.Format("{0} Unable to send transaction with TransactionID of {1}{2}", LogPrefix,
                        centralTransaction.Id, Environment.NewLine));
            }
        }

        private static void CreateCentralTransaction(IEnumerable<CentralDetailInfo> detailList,
            CentralTransaction centralTransaction)
        {
            foreach (var detail in detailList)
            {
                centralTransaction.TransactionItems.Add(new TransactionItem
                {
                    Upc = detail.Upc,
                    SalesPrice = detail.PriceCharged,
                    RegularPrice = detail.RegularPrice,
                    Cogs = detail.Cogs,
                    DetailId = $"{centralTransaction.DetailIdPrefix()}{detail.CentralDetailInfoId()}",
                    QuantitySold = detail.QuantitySold,
                    ProductId = $"{centralTransaction.CompanyStorePrefix()}{detail.ProductId}"
                });
            }
        }

        private static void CombineLikeProducts(ICollection<CentralDetailInfo> detailList)
        {
            //group like products
            foreach (var customerPurchase in
                detailList.Where(x => x.QuantitySold != 0).Select(
                        x => new {x.Upc, x.PriceCharged, x.Cogs, x.RegularPrice, x.IsReturn}).Distinct()
                    .ToList())
            {
                var items =
                    detailList.Where(
                            x =>
                                x.QuantitySold != 0 &&
                                x.PriceCharged == customerPurchase.PriceCharged &&
                                x.Upc == customerPurchase.Upc &&
                                x.Cogs == customerPurchase.Cogs && x.RegularPrice == customerPurchase.RegularPrice &&
                                x.IsReturn == customerPurchase.IsReturn)
                        .ToList();
                if (items.Count == 1) continue;
                int quantity = items.Sum(x => x.QuantitySold);
                var masterItem = items.First();
                masterItem.Quantity = Math.Abs(quantity);
                items.Remove(masterItem);
                foreach (var item in items)
                {
                    detailList.Remove(item);
                }
            }
        }

        private IList<CentralDetailInfo> GetDetailFromTranDetail(TALLARIOEntities context, TransactionDetail tranDetail,
            Product product,
            eComTransactionTypeEnum transactionType)
        {
            IList<CentralDetailInfo> details = new List<CentralDetailInfo>();
            if (product.IsProductKit)
            {
                long purchaseId = tranDetail.ProductPurchaseID ?? 0;
                if (purchaseId > 0)
                {
                    return GetDetailInfoFromProductKitDetail(context, product.ProductID,
                        transactionType, orderType: eComOrderTypeEnum.None, productKitDetailLocator: purchaseId);
                }
                long returnId = tranDetail.ProductReturnID ?? 0;
                if (returnId > 0)
                {
                    return GetDetailInfoFromProductKitDetail(context, product.ProductID,
                        transactionType, orderType: eComOrderTypeEnum.None, productKitDetailLocator: returnId);
                }
            }
            if (!IsUPCQualified(product.ProductUPC) && !product.IsCase) return details;
            var detail = new CentralDetailInfo
            {
                Upc = product.ProductUPC,
                ProductId = product.ProductID,
                Qoh = product.PhysicalQoH
            };
            switch (transactionType)
            {
                case eComTransactionTypeEnum.StorePurchase:
                    detail.PriceCharged = tranDetail.ProductPurchase?.PriceCharged ?? 0M;
                    detail.Cogs = tranDetail.ProductPurchase?.CostOfGoodsSold ?? 0M;
                    detail.RegularPrice = tranDetail.ProductPurchase?.RegularPrice ?? 0M;
                    detail.ProductPurchaseId = tranDetail.ProductPurchaseID;
                    break;
                case eComTransactionTypeEnum.StoreReturn:
                    detail.PriceCharged = tranDetail.ProductReturn?.ReturnAmount ?? 0M;
                    detail.Cogs = tranDetail.ProductReturn?.CostOfGoodsSold ?? decimal.Zero;
                    detail.RegularPrice = tranDetail.ProductReturn?.TransDetInfoRegularPrice ?? 0M;
                    detail.ProductReturnId = tranDetail.ProductReturnID;
                    break;
            }
            if (product.IsCase)
                GetCaseUnitProduct(detail);
            detail.TranType = (int)transactionType;
            details.Add(detail);
            return details;
        }

        private static IList<CentralDetailInfo> GetDetailFromTranDetailForFirearm(TransactionDetail tranDetail,
            FirearmInventory firearmInventory,
            eComTransactionTypeEnum transactionType)
        {
            var firearmCentralDetailInfo = new List<CentralDetailInfo>();
            firearmCentralDetailInfo.Add(new CentralDetailInfo
            {
                Upc = firearmInventory.UPC,
                ProductId = firearmInventory.ProductID,
                Qoh = firearmInventory.Product?.PhysicalQoH ?? 0,
                PriceCharged =
                    transactionType != eComTransactionTypeEnum.StoreReturn
                        ? tranDetail.OutboundFirearm.Price
                        : tranDetail.InboundFirearm.ReturnAmount ?? decimal.Zero,
                Cogs =
                    transactionType != eComTransactionTypeEnum.StoreReturn
                        ? tranDetail.OutboundFirearm.Cost == decimal.Zero
                            ? tranDetail.OutboundFirearm.FirearmInventory?.InboundFirearms?.FirstOrDefault()?.Cost ??
                              decimal.Zero
                            : tranDetail.OutboundFirearm.Cost
                        : tranDetail.InboundFirearm.Cost,
                RegularPrice =
                    transactionType == eComTransactionTypeEnum.StoreReturn
                        ? tranDetail.InboundFirearm.TransDetInfoRegularPrice
                        : tranDetail.OutboundFirearm.TransDetInfoRegularPrice,
                IsFirearm = true,
                OutboundFirearmId = tranDetail.OutboundFirearmID,
                InboundFirearmId = tranDetail.InboundFirearmID,
                TranType = (int)transactionType
            });
            return firearmCentralDetailInfo;
        }

        #endregion

        #region Voided Transactions

        private void ProcessVoidedTransactions()
        {
            do
            {
                using (TALLARIOEntities context = new TALLARIOEntities())
                {
                    List<Transaction> transactions = GetVoidedTransactions(context);
                    if (!transactions.Any()) return;
                    LogMessage(LogSeverityEnum.Information,
                        string.Format("{0} Voided Transaction Count: {1}", LogPrefix, transactions.Count));
                    ProcessTransactionList(transactions, context, isVoid: true);
                    context.SaveChanges();
                    if (transactions.Count < MaxSaveCount || transactions.All(x => x.IsCentralized)) break;
                }
            } while (true);
        }

        private List<Transaction> GetVoidedTransactions(TALLARIOEntities context)
        {
            return context.Transactions
                .Include("TransactionDetails.ProductPurchase.Product")
                .Where(t => t.IsCentralized)
                .Where(t => t.Active)
                .Where(t => t.TransactionStatus == "V")
                .Where(t => t.StoreID == _storeId)
                .Take(MaxSaveCount)
                .ToList();
        }

        #endregion

        #region Layaway

        /// <summary>
        /// The items a layaway payment hands over. The order's items count as sold on the final
        /// payment of the completed layaway only; any other payment gives none.
        /// </summary>
        private static IList<CentralDetailInfo> GetLayawayDetails(TALLARIOEntities context, int layawayPaymentId)
        {
            var payment = GetPaymentOfCompletedLayaway(context, layawayPaymentId);
            if (payment == null || !IsLayawayPaymentFinalOfSalesTransaction(context, payment))
                return new List<CentralDetailInfo>();

            return payment.Layaway.LayawayDetails
                .Where(ld => ld.Active && ld.Voided != true && ld.Product != null)
                .Select(ld => new CentralDetailInfo
                {
                    Upc = ld.Product.ProductUPC,
                    ProductId = ld.Product.ProductID,
                    Qoh = ld.Product.PhysicalQoH,
                    PriceCharged = ld.PriceCharged,
                    RegularPrice = ld.RegularPrice,
                    Cogs = ld.CostOfGoodsSold,
                    LayawayDetailId = ld.LayawayDetailID,
                    ProductKitId = ld.Product.IsProductKit ? ld.Product.ProductID : 0,
                    IsCase = ld.Product.IsCase,
                    OrderType = eComOrderTypeEnum.Layaway,
                    TranType = (int)eComTransactionTypeEnum.StorePurchase
                })
                .ToList();
        }

        private static LayawayPayment GetPaymentOfCompletedLayaway(TALLARIOEntities context, int layawayPaymentId)
        {
            return context.LayawayPayments.FirstOrDefault(
                lp => lp.LayawayPaymentID == layawayPaymentId && lp.Active && lp.Layaway.Active &&
                      lp.Layaway.LayawayCompleted);
        }

        private static bool IsLayawayPaymentFinalOfSalesTransaction(TALLARIOEntities context,
            LayawayPayment layawayPayment)
        {
            try
            {
                var layawayPayments = context.LayawayPayments.Where(
                    lp => lp.LayawayID == layawayPayment.LayawayID && lp.Active);
                if (!layawayPayments.Any())
                    return false;
                return layawayPayments.OrderByDescending(lp => lp.LayawayPaymentID).FirstOrDefault().LayawayPaymentID == layawayPayment.LayawayPaymentID && 
                    layawayPayments.Select(lp => lp.PaymentAmount).DefaultIfEmpty().Sum() > decimal.Zero;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region Special Order

        /// <summary>
        /// The items a special order payment hands over. The order's items count as sold on the final
        /// payment of the completed special order only; any other payment gives none.
        /// </summary>
        private static IList<CentralDetailInfo> GetSpecialOrderDetails(TALLARIOEntities context, int specialOrderPaymentId)
        {
            var payment = GetPaymentOfCompletedSpecialOrder(context, specialOrderPaymentId);
            if (payment == null || !IsSpecialOrderPaymentFinalOfSalesTransaction(context, payment))
                return new List<CentralDetailInfo>();

            return payment.SpecialOrder.SpecialOrderDetails
                .Where(sod => sod.Active && sod.Voided != true && sod.Product != null)
                .Select(sod => new CentralDetailInfo
                {
                    Upc = sod.Product.ProductUPC,
                    ProductId = sod.Product.ProductID,
                    Qoh = sod.Product.PhysicalQoH,
                    PriceCharged = sod.RegularPrice,
                    RegularPrice = sod.RegularPrice,
                    Cogs = sod.CostOfGoodsSold,
                    ProductKitId = sod.Product.IsProductKit ? sod.Product.ProductID : 0,
                    IsCase = sod.Product.IsCase,
                    OrderType = eComOrderTypeEnum.SpecialOrder,
                    TranType = (int)eComTransactionTypeEnum.StorePurchase
                })
                .ToList();
        }

        private static SpecialOrderPayment GetPaymentOfCompletedSpecialOrder(TALLARIOEntities context,
            int specialOrderPaymentId)
        {
            return context.SpecialOrderPayments.FirstOrDefault(
                sop => sop.SpecialOrderPaymentID == specialOrderPaymentId && sop.Active && sop.SpecialOrder.Active &&
                       sop.SpecialOrder.Completed);
        }

        private static bool IsSpecialOrderPaymentFinalOfSalesTransaction(TALLARIOEntities context,
            SpecialOrderPayment specialOrderPayment)
        {
            try
            {
                var specialOrderPayments = context.SpecialOrderPayments.Where(
                    sop => sop.SpecialOrderID == specialOrderPayment.SpecialOrderID && sop.Active);
                if (!specialOrderPayments.Any())
                    return false;
                return specialOrderPayments.OrderByDescending(sop => sop.SpecialOrderPaymentID).FirstOrDefault().SpecialOrderPaymentID == specialOrderPayment.SpecialOrderPaymentID && 
                    specialOrderPayments.Select(sop => sop.PaymentAmount).DefaultIfEmpty().Sum() > decimal.Zero;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region Work Order

        /// <summary>
        /// The items a work order payment hands over. The order's items count as sold on the final
        /// payment of the completed work order only; any other payment gives none.
        /// </summary>
        private static IList<CentralDetailInfo> GetWorkOrderDetails(TALLARIOEntities context, int workOrderPaymentId)
        {
            var payment = GetPaymentOfCompletedWorkOrder(context, workOrderPaymentId);
            if (payment == null || !IsWorkOrderPaymentFinalOfSalesTransaction(context, payment))
                return new List<CentralDetailInfo>();

            return payment.WorkOrder.WorkOrderDetails
                .Where(wod => wod.Active && wod.Product != null)
                .Select(wod => new CentralDetailInfo
                {
                    Upc = wod.Product.ProductUPC,
                    ProductId = wod.Product.ProductID,
                    Qoh = wod.Product.PhysicalQoH,
                    Quantity = wod.Quantity,
                    PriceCharged = wod.RegularPrice,
                    RegularPrice = wod.RegularPrice,
                    Cogs = wod.COGSAmount,
                    WorkOrderDetailId = wod.WorkOrderDetailID,
                    ProductKitId = wod.Product.IsProductKit ? wod.Product.ProductID : 0,
                    IsCase = wod.Product.IsCase,
                    OrderType = eComOrderTypeEnum.WorkOrder,
                    TranType = (int)eComTransactionTypeEnum.StorePurchase
                })
                .ToList();
        }

        private static WorkOrderPayment GetPaymentOfCompletedWorkOrder(TALLARIOEntities context, int workOrderPaymentId)
        {
            return context.WorkOrderPayments.FirstOrDefault(
                wop => wop.WorkOrderPaymentID == workOrderPaymentId && wop.Active && wop.WorkOrder.Active &&
                       wop.WorkOrder.WorkOrderCompleted);
        }

        private static bool IsWorkOrderPaymentFinalOfSalesTransaction(TALLARIOEntities context,
            WorkOrderPayment workOrderPayment)
        {
            try
            {
                var workOrderPayments = context.WorkOrderPayments.Where(
                    wop => wop.WorkOrderID == workOrderPayment.WorkOrderID && wop.Active);
                if (!workOrderPayments.Any())
                    return false;
                return workOrderPayments.OrderByDescending(wop => wop.WorkOrderPaymentID).FirstOrDefault().WorkOrderPaymentID == workOrderPayment.WorkOrderPaymentID && 
                    workOrderPayments.Select(wop => wop.PaymentAmount).DefaultIfEmpty().Sum() > decimal.Zero;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region Product Kit

        private IList<CentralDetailInfo> GetDetailInfoFromProductKitDetail(TALLARIOEntities context, long productKitId,
            eComTransactionTypeEnum transactionType, eComOrderTypeEnum orderType,
            long productKitDetailLocator)
        {
            IList<CentralDetailInfo> centralDetailInfo = new List<CentralDetailInfo>();
            IList<ProductKitDetail> productKitDetail = new List<ProductKitDetail>();
            var baseProductKitDetail =
                context.ProductKitDetails.Where(pkd => pkd.Active);
            switch (transactionType)
            {
                case eComTransactionTypeEnum.StorePurchase:
                    switch (orderType)
                    {
                        case eComOrderTypeEnum.None:
                            productKitDetail =
                                baseProductKitDetail.Where(q => q.ProductPurchaseID == productKitDetailLocator)
                                    .ToList();
                            break;
                        case eComOrderTypeEnum.Layaway:
                            productKitDetail =
                                baseProductKitDetail.Where(q => q.LayawayDetailID == productKitDetailLocator)
                                    .ToList();
                            break;
                        case eComOrderTypeEnum.WorkOrder:
                            productKitDetail =
                                baseProductKitDetail.Where(q => q.WorkOrderDetailID == productKitDetailLocator)
                                    .ToList();
                            break;
                    }
                    break;
                case eComTransactionTypeEnum.StoreReturn:
                    productKitDetail = baseProductKitDetail.Where(q => q.ProductReturnID == productKitDetailLocator)
                        .ToList();
                    break;
            }
            if (productKitDetail.Count > 0)
            {
                foreach (var kd in productKitDetail)
                {
                    if (!IsUPCQualified(kd.Product.ProductUPC)) continue;
                    var dt = new CentralDetailInfo
                    {
                        Upc = kd.Product.ProductUPC,
                        ProductId = kd.ProductID,
                        ProductKitDetailId = kd.ProductKitDetailID,
                        ProductPurchaseId = kd.ProductPurchaseID,
                        ProductReturnId = kd.ProductReturnID,
                        LayawayDetailId = kd.LayawayDetailID,
                        WorkOrderDetailId = kd.WorkOrderDetailID,
                        TranType = (int)transactionType,
                        Qoh = kd.Product.PhysicalQoH,
                        PriceCharged = kd.PriceCharged,
                        RegularPrice = kd.RegularPrice,
                        Cogs = kd.CostOfGoodsSold,
                        OrderType = orderType,
                        IsKitProduct = true
                    };
                    centralDetailInfo.Add(dt);
                }
            }
            else
                centralDetailInfo = GetDetailInfoFromProductKitItem(context, productKitId, transactionType, orderType);
            return centralDetailInfo;
        }

        private IList<CentralDetailInfo> GetDetailInfoFromProductKitItem(TALLARIOEntities context, long productKitId,
            eComTransactionTypeEnum transactionType, eComOrderTypeEnum orderType = eComOrderTypeEnum.None)
        {
            var centralDetailInfo = new List<CentralDetailInfo>();
            var productKitItems = context.ProductKitItems
                .Where(
                    pki =>
                        pki.ProductKitID == productKitId &&
                        pki.Active &&
                        pki.Product.Active)
                .ToList();
            if (productKitItems.Count <= 0) return centralDetailInfo;
            int instance = 0;
            foreach (var pki in productKitItems)
            {
                instance++;
                if (!IsUPCQualified(pki.Product.ProductUPC)) continue;
                var dt = new CentralDetailInfo
                {
                    Upc = pki.Product.ProductUPC,
                    ProductId = pki.Product.ProductID,
                    KitInstance = instance,
                    TranType = (int)transactionType,
                    Quantity = pki.Quantity,
                    Qoh = pki.Product.PhysicalQoH,
                    PriceCharged = 0,
                    RegularPrice = pki.Product.Price,
                    Cogs = pki.Product.AverageCost,
                    OrderType = orderType,
                    IsKitProduct = true
                };
                centralDetailInfo.Add(dt);
            }
            return centralDetailInfo;
        }

        #endregion

        #region Case Product

        private void GetCaseUnitProduct(CentralDetailInfo dt)
        {
            var caseQuantity = _caseQuantityBusinessService.GetCaseQuantity(new CaseQuantitySearchRequest(dt.Upc,
                CaseQuantitySearchOptions.CaseUpc));
            if (caseQuantity == null) return;
            var caseProduct = _productBusinessService.GetProduct(new ProductSearchRequest(caseQuantity.UnitUpc));
            if (caseProduct == null) return;
            dt.Upc = caseProduct.UPC;
            dt.ProductId = caseProduct.ProductId;
            dt.Qoh = caseProduct.PhysicalQoH;
            dt.Quantity = caseQuantity.UnitQuantity;
            if (dt.QuantitySold != 0)
            {
                dt.PriceCharged = dt.PriceCharged / Math.Abs(dt.QuantitySold);
                dt.Cogs = dt.Cogs / Math.Abs(dt.QuantitySold);
                dt.RegularPrice = dt.RegularPrice / Math.Abs(dt.QuantitySold);
            }
        }

        #endregion

        #region Receiving

        private void ProcessReceiving()
        {
            do
            {
                using (TALLARIOEntities context = new TALLARIOEntities())
                {
                    List<ReceivedItem> receivedItems = GetReceivingList(context);
                    if (!receivedItems.Any()) break;
                    LogMessage(LogSeverityEnum.Information,
                        string.Format("{0} Receiving Count: {1}", LogPrefix, receivedItems.Count));
                    ProcessReceivingList(receivedItems);
                    context.SaveChanges();
                    if (receivedItems.Count < MaxSaveCount || receivedItems.All(x => !x.IsCentralized)) break;
                }
            } while (true);
        }

        private List<ReceivedItem> GetReceivingList(TALLARIOEntities context)
        {
            return context.ReceivedItems
                .Include("PurchaseOrderDetail.Product")
                .Where(ri => ri.IsCentralized == false && ri.Active && ri.StoreID == _storeId && ri.ReceivedDate != null)
                .Take(MaxSaveCount)
                .ToList();
        }

        private void ProcessReceivingList(List<ReceivedItem> receivedItems)
        {
            var datesReceived = receivedItems.Where(x => x.ReceivedDate != null).Select(x => x.ReceivedDate ?? DateTime.Now).Distinct();
            foreach (var receivedItemsDate in datesReceived)
            {
                var centralReceiving = new CentralReceiving
                {
                    CompanyId = _companyId,
                    StoreId = _storeId,
                    ReceivedDate = string.Format("{0:s}", receivedItemsDate)
                };
                var centralReceivingItems = new List<CentralReceivingItem>();
                foreach (var receivedItem in receivedItems.Where(x => x.ReceivedDate == receivedItemsDate))
                {
                    receivedItem.IsCentralized = true;
                    centralReceivingItems.Add(new CentralReceivingItem
                    {
                        ProductId = GetCentralProductId(receivedItem.PurchaseOrderDetail.ProductID),
                        Cost = receivedItem.ReceivedCost ?? 0M,
                        Qty = receivedItem.QtyReceived,
                        Upc = receivedItem.PurchaseOrderDetail?.UPC ?? string.Empty,
                        ReceivingId = GetCentralReceivingId(receivedItem.ReceivedItemID)
                    });
                }
                if (centralReceivingItems.Any())
                {
                    centralReceiving.ReceivingItems.AddRange(centralReceivingItems);
                    if (!SendReceiving(centralReceiving))
                    {
                        receivedItems.Where(x => x.ReceivedDate == receivedItemsDate).ForEach(x=>x.IsCentralized = false);
                        return;
                    }
                }
            }
        }
        
        private bool SendReceiving(CentralReceiving centralReceiving)
        {
            string json = JSON.Serialize(centralReceiving);
            if (SendMessages(json, GetReceivingUrl()))
                return true;
            LogMessage(LogSeverityEnum.Information,
                string.Format("{0} Unable to send Receiving Records Received on {1}{2}", LogPrefix, centralReceiving.ReceivedDate, Environment.NewLine));
            return false;
        }

        private string GetCentralReceivingId(long receivedItemId)
        {
            return GetCentralId(receivedItemId);
        }

        #endregion

        #region Last Run

        private void SetLastRun(string keyLookupName, string keyLookupDescription, DateTime dateLastRun)
        {
            _keyValueLookupDataService.SetKeyValueLookup(keyLookupName, dateLastRun, keyLookupDescription, false);
        }

        private DateTime GetLastRun(string keyLookupName)
        {
            var date = _keyValueLookupDataService.GetDateTimeValueByKey(keyLookupName);
            return date ?? DateTime.MinValue;
        }

        #endregion

        #region Settings

        private bool IsCentralizeDataActive { get; set; }

        private POSAdminServiceClient.POSAdminServiceReference.Service1Client _axisClient;
        private string _storeKey;
        private CentralDbAccount _centralDbAccount;

        private bool GetIsCentralizeDataActive()
        {
            if (!SetStoreKey()) return false;
            _axisClient = new POSAdminServiceClient.POSAdminServiceReference.Service1Client();
            _centralDbAccount = _axisClient.GetCentralDbStatus(_storeKey);
            if (!_centralDbAccount.CentralDb)
            {
                LogMessage(LogSeverityEnum.Information,
                    $"{LogPrefix} POSAdmin Client is not configured for this feature.");
                return false;
            }
            return true;
        }

        private bool SetStoreKey()
        {
            try
            {
                _storeKey = _companyStoreSettings.StoreKey;
                if (string.IsNullOrEmpty(_storeKey))
                    throw new Exception();
                return true;
            }
            catch (Exception)
            {
                LogMessage(LogSeverityEnum.Exception, $"{LogPrefix} Store key is not accessible");
                return false;
            }
        }

        #endregion

        private string GetCentralId(long id)
        {
            return $"{_companyId}-{_storeId}-{id}";
        }

        private static bool SendMessages(string jsonMessage, string url)
        {
            try
            {
                using (AmazonSQSClient sqsClient = new AmazonSQSClient())
                {
                    var request = new SendMessageRequest
                    {
                        QueueUrl = url,
                        MessageBody = jsonMessage
                    };
                    var response = Task.Run(() => sqsClient.SendMessageAsync(request)).Result;
                    if (response.HttpStatusCode != HttpStatusCode.OK)
                        throw new Exception($"Status Code: {response.HttpStatusCode}");
                    return true;
                }
            }
            catch (Exception exception)
            {
                var innerMessage = exception.InnerException?.Message ?? string.Empty;
                LogMessage(LogSeverityEnum.Exception,
                    $"{LogPrefix} Error sending to {url}{Environment.NewLine}  {exception.Message} InnerException:{innerMessage}");
                return false;
            }
        }

        private static bool SendTransactionMessageBatch(List<BatchJson> jsonMessages, string url)
        {
            try
            {
                var messages = new List<SendMessageBatchRequestEntry>();
                using (AmazonSQSClient sqsClient = new AmazonSQSClient())
                {
                    int batchCount = 0;
                    foreach (var message in jsonMessages)
                    {
                        batchCount++;
                        messages.Add(new SendMessageBatchRequestEntry
                        {
                            MessageBody = message.JsonMessage,
                            Id = $"{message.Id}" //must be a string
                        });
                        if (batchCount != 10) continue;
                        batchCount = 0;
                        SendTransactionBatch(jsonMessages, url, sqsClient, messages);
                        messages.Clear();
                    }
                    if(messages.Any())
                        SendTransactionBatch(jsonMessages, url, sqsClient, messages);
                    return true;
                }
            }
            catch (Exception exception)
            {
                LogMessage(LogSeverityEnum.Exception,
                    $"{LogPrefix} Error sending to {url}{Environment.NewLine}  {exception.Message}");
                return false;
            }
        }

        private static void SendTransactionBatch(List<BatchJson> jsonMessages, string url,
            AmazonSQSClient amazonSqsClient,
            List<SendMessageBatchRequestEntry> messages)
        {
            var response = Task.Run(() => amazonSqsClient.SendMessageBatchAsync(url, messages)).Result;
            if (response.HttpStatusCode != HttpStatusCode.OK)
                throw new Exception($"Status Code: {response.HttpStatusCode}");
            foreach (var message in response.Successful)
            {
                long.TryParse(message.Id, out long id);
                if (id == 0) continue;
                var centralTransaction = jsonMessages.FirstOrDefault(x => x.Id == id);
                if (centralTransaction != null)
                    centralTransaction.IsSent = true;
            }
        }

        private bool IsUPCQualified(string upc)
        {
            return true;
        }

        private bool GetIsTest()
        {
            bool isTestActive = (ConfigurationManager.AppSettings["IsCentralizeDataTest"] ?? "FALSE").ToUpper() == "TRUE";
            if (!isTestActive)
            {
                POSAdminServiceClient.POSAdminServiceReference.Service1Client client = new POSAdminServiceClient.POSAdminServiceReference.Service1Client();
                string url = client.Endpoint.Address.ToString();
                client.Close();
                if (!(url.Equals("http://www.posadmin.example/Service1.svc", StringComparison.InvariantCultureIgnoreCase)
                    || url.Equals("http://posadmin.example/Service1.svc", StringComparison.InvariantCultureIgnoreCase)))
                    isTestActive = true;
            }
            return isTestActive;
        }

        private static void LogMessage(LogSeverityEnum severity, string message)
        {
            LogManager.WriteLog(LoggingKey.Business, severity, message);
        }
    }
}
#endif
