/*
 * Connects purchasing to the Gearfire ordering API. It keeps the Gearfire vendor's electronic
 * method record, which holds the API credentials, and gets an OAuth client-credentials token
 * before each remote call. It downloads the paged product catalog and regroups it per distributor,
 * submits orders, and reads an order's status back as acknowledgements grouped by distributor.
 * Every remote call first sets the shared _credentials field through GetAccessToken, because the
 * URI properties read it to choose the test or live host. ProcessAcknowledgements turns
 * acknowledgements into new vendor purchase orders, moves special orders and receiving onto them,
 * and then deletes the primary purchase order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.SqlTypes;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBaseDataService.Implementation;
using AxisBusinessService.Implementation.Common;
using AxisBusinessService.Implementation.PurchaseOrderServices;
using AxisBusinessService.Implementation.Translators;
using AxisBusinessService.Implementation.VendorServices;
using AxisBusinessService.Interfaces.Common;
using AxisBusinessService.Interfaces.PurchaseOrderServices;
using AxisBusinessService.Interfaces.SpecialOrderServices;
using AxisBusinessService.Interfaces.VendorServices;
using AxisBusinessService.Model.Common;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.GearfireApi;
using AxisBusinessService.Model.PurchaseOrderModel;
using AxisCommonModel;
using AxisConstantLibrary;
using AxisDataConversion.Interfaces.OrderAcknowledgementConversion;
using AxisDataService.Interfaces.PurchaseOrderServices;
using AxisDataService.Interfaces.SpecialOrder;
using AxisDataService.Interfaces.VendorServices;
using VALSAVEX.Common.Infrastructure.Resources;
using Jil;
using Microsoft.Practices.ServiceLocation;
using RestSharp;
using RestSharp.Authenticators;
using UIModels;
using UIRequestProcessorService.Interfaces;
using PurchaseOrder = TALLARIO.DataLayer.PurchaseOrder;
using PurchaseOrderDetail = TALLARIO.DataLayer.PurchaseOrderDetail;
using ReceivedItem = UIModels.ReceivedItem;
using Vendor = TALLARIO.DataLayer.Vendor;

namespace AxisBusinessService.Implementation.PurchaseOrderServices
{
    /// <summary>
    /// Under MEF's NonShared policy each import gets its own instance, so the credential and
    /// catalog fields below belong to that one instance.
    /// </summary>
    [Export(typeof(IGearfireOrderingBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class GearfireOrderingBusinessService : BusinessServiceBase, IGearfireOrderingBusinessService
    {
        /// <summary>
        /// Resolved once in the constructor and may be null. Every public entry point reaches it
        /// through GetValidGearfireVendor, which returns null in that case.
        /// </summary>
        private readonly Vendor _gearfireVendor;
        /// <summary>
        /// Cached API view of the vendor's Gearfire electronic method. It is refreshed by each
        /// GetGearfireOrderingElectronicMethod call, and is replaced only when a matching record is
        /// found.
        /// </summary>
        private ElectronicMethodApiModel _electronicMethod;

        /// <summary>
        /// Form body for the OAuth client-credentials grant. The id and secret are URI-escaped
        /// before they are placed into the two slots.
        /// </summary>
        private const string TokenParameters = "grant_type=client_credentials&client_id={0}&client_secret={1}&scope=";

        /// <summary>
        /// The two host templates. GetUri places the API path into the slot, and the IsTest flag of
        /// the current credentials picks between them.
        /// </summary>
        private const string TestUri = "https://test.search.gearfire.com/{0}";
        private const string BaseUri = "https://api.gearfire.com/{0}";

        /// <summary>
        /// Set by GetAccessToken on every call, including test calls from
        /// TestGearfireCommunications. All URI properties depend on it, so it must be set before
        /// any of them is read.
        /// </summary>
        private ApiConnectionInformation _credentials;

        /// <summary>
        /// Holds every product from every catalog page of the current GetGearfireCatalogs call.
        /// ReadCatalogResponse fills it, and the two catalog builders read it.
        /// </summary>
        private List<GearfireProduct> _gearfireProducts;

        /// <summary>
        /// Distinct distributor codes found in _gearfireProducts. The HashSet removes repeats
        /// across products.
        /// </summary>
        private HashSet<string> _distributors;

        /// <summary>
        /// Result of GetGearfireCatalogs: one catalog per distributor, with the combined Gearfire
        /// catalog added last.
        /// </summary>
        private List<GearfireDistributorCatalog> _gearfireDistributorCatalogs;


        private readonly IVendorBusinessService _vendorBusinessService;
        private readonly IGearfireAcknowledgementConverter _gearfireAcknowledgementConverter;
        private readonly ISpecialOrderDataService _salesOrderDataService;
        private readonly IPurchaseOrderDataService _purchaseOrderDataService;
        private readonly ISpecialOrderBusinessService _salesOrderBusinessService;
        private readonly IPurchaseOrderAddItemsBusinessService _purchaseOrderAddItemsBusinessService;
        private readonly IReceivingService _receivingService;
        private readonly IPurchaseOrderRequestProcessorService _purchaseOrderService;


        /// <summary>
        /// Each endpoint property is built on every read from the current _credentials, so a token
        /// request must run first.
        /// </summary>
        private string OauthTokenUri => GetUri("oauth/token");

        private string ApiCatalogUri => GetUri("api/catalog");

        private string SubmitOrderUri => GetUri("api/orders/place");

        /// <summary>
        /// Still holds a {0} slot for the order id, which GetGearfireCheckOrder fills in.
        /// </summary>
        private string CheckOrderUri => GetUri("api/orders/check/{0}");


        private string GetUri(string uri)
        {
            // Example: with IsTest false and "oauth/token", the result is the live host followed
            // by /oauth/token. This throws if _credentials has not been set yet.
            return string.Format(_credentials.IsTest ? TestUri : BaseUri, uri);
        }

        [ImportingConstructor]
        public GearfireOrderingBusinessService(IVendorBusinessService vendorBusinessService, IGearfireAcknowledgementConverter gearfireAcknowledgementConverter,
            ISpecialOrderBusinessService salesOrderBusinessService, IPurchaseOrderAddItemsBusinessService purchaseOrderAddItemsBusinessService,
            IReceivingService receivingService, IPurchaseOrderRequestProcessorService purchaseOrderService)

        {
            // The data services are resolved from the unit of work, not injected. The business
            // services come from the MEF constructor.
            _vendorBusinessService = vendorBusinessService;
            _gearfireAcknowledgementConverter = gearfireAcknowledgementConverter;
            _salesOrderDataService = DataServiceUnitOfWork.ResolveDataService<ISpecialOrderDataService>();
            _purchaseOrderDataService = DataServiceUnitOfWork.ResolveDataService<IPurchaseOrderDataService>();
            _salesOrderBusinessService = salesOrderBusinessService;
            _purchaseOrderAddItemsBusinessService = purchaseOrderAddItemsBusinessService;
            _receivingService = receivingService;
            _purchaseOrderService = purchaseOrderService;

            // The vendor lookup must run before the electronic method load. That load reads
            // _gearfireVendor and may create a record for it.
            _gearfireVendor = DataServiceUnitOfWork.ResolveDataService<IVendorDataService>().GetGearfireVendor();
            _electronicMethod = GetGearfireOrderingElectronicMethod();
        }

        /// <summary>
        /// Looks up the vendor's web-client Gearfire API method and stores its API model when one
        /// exists. When none is found, _electronicMethod keeps whatever value it already had.
        /// </summary>
        private void GetVendorElectronicMethodByInterfaceType()
        {
            var electronicMethod = DataServiceUnitOfWork.ResolveDataService<IVendorDataService>().GetVendorElectronicMethodByInterfaceType(_gearfireVendor, InterfaceType.WebClient,
                                                                                                                               ElectronicMethodType.GearfireApi);
            if (electronicMethod != null)
            {
                _electronicMethod = electronicMethod.ToApiModel();
            }
        }

        /// <summary>
        /// Returns null when no Gearfire vendor exists. Otherwise it reloads the method and creates
        /// a default record when none exists yet. Callers read ParsedInfo from the result to get
        /// credentials.
        /// </summary>
        public ElectronicMethodApiModel GetGearfireOrderingElectronicMethod()
        {
            if (GetValidGearfireVendor() == null)
            {
                return null;
            }

            GetVendorElectronicMethodByInterfaceType();

            if (_electronicMethod == null)
            {
                // Creating the record also reloads _electronicMethod, so the return below sees the
                // new row.
                CreateGearfireOrderingRecord();
            }
            return _electronicMethod;
        }

        /// <summary>
        /// Rebuilds the stored communication settings string from the parsed credential fields,
        /// writes it to the ElectronicMethod entity with the given ID, and saves it within one data
        /// access scope. It returns that entity's ID.
        /// </summary>
        public long SaveGearfireOrderingElectronicMethodCommunicationSettings(ElectronicMethodApiModel model)
        {
            using (ServiceDataAccessHandle)
            {
                model.CommunicationSettings = Axis.Shared.Common.Helpers.ElectronicMethodConnectionSettingsHelper.BuildApiCommunicationSettingsString(model.ParsedInfo);

                var electronicMethod = DataServiceUnitOfWork.DataAccessService.GetById<ElectronicMethod>(model.ElectronicMethodID);
                electronicMethod.CommunicationSettings = model.CommunicationSettings;
                SaveChanges();
                return electronicMethod.ElectronicMethodID;
            }
        }

        public VendorModel GetValidGearfireVendor()
        {
            if (_gearfireVendor == null)
            {
                return null;
            }
            return _gearfireVendor.ToVendorModel();
        }

        /// <summary>
        /// Returns an empty string when a token is obtained, and otherwise the exception message.
        /// The given credentials also replace _credentials for this instance.
        /// </summary>
        public string TestGearfireCommunications(ElectronicMethodApiModel data)
        {
            try
            {
                var accessToken = GetAccessToken(data.ParsedInfo);
                if (string.IsNullOrEmpty(accessToken))
                {
                    // A token response without an access_token counts as a failure, so the caller
                    // gets a message instead of an empty success.
                    throw new Exception("Access Token returned empty.");
                }

                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        private void CreateGearfireOrderingRecord()
        {
            // The default record starts in test mode with an empty client id and secret.
            // Connection details have to be saved through
            // SaveGearfireOrderingElectronicMethodCommunicationSettings before live calls can use
            // it.
            var newElectronicMethod = new ApiElectronicMethodSetupRequest
                                   {
                                       InterfaceType = (int)InterfaceType.WebClient,
                                       MethodName = "GearfirePurchaseOrderApi",
                                       MethodType = (int)ElectronicMethodType.GearfireApi,
                                       VendorId = _gearfireVendor.VendorID,
                                       IsTest = true,
                                       IsBypassAllowed = false,
                                       ClientSecret = "",
                                       ClientId = ""
                                   };

            // The setup implementation is resolved by a contract name equal to the Gearfire method
            // type number written as a string.
            var setupElectronicMethod = ServiceLocator.GetInstance<ISetupElectronicMethod>(Convert.ToString((int)ElectronicMethodType.GearfireApi));
            setupElectronicMethod.SetupVendorElectronicMethod(newElectronicMethod);

            // Reloads the method so that _electronicMethod refers to the row just created.
            GetVendorElectronicMethodByInterfaceType();
        }



        private string GetAccessToken(ApiConnectionInformation credentials)
        {
            // This must come before OauthTokenUri is read, because GetUri takes the host from
            // these credentials.
            _credentials = credentials;

            var client = new RestClient(OauthTokenUri);
            var request = new RestRequest(Method.POST);
            request.AddHeader("Cache-Control", "no-cache");
            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            // A null client id or secret is sent as an empty value rather than causing an
            // exception. The whole form string goes in the request body.
            request.AddParameter("undefined", string.Format(TokenParameters, Uri.EscapeDataString(credentials.ClientId ?? string.Empty), Uri.EscapeDataString(credentials.ClientSecret ?? string.Empty)), ParameterType.RequestBody);

            var response = client.Execute(request);

            // The raw response text is handed on without checking the status code. SetAccessToken
            // decides success by reading the content.
            return SetAccessToken(response.Content);
        }

        /// <summary>
        /// Returns the access_token from a token response. If the text contains "error" anywhere,
        /// it throws with the error's message, or with the raw text when that cannot be parsed. It
        /// also throws with the raw text when the success shape deserializes to null.
        /// </summary>
        private static string SetAccessToken(string responseContent)
        {
            using (var input = new StringReader(responseContent))
            {
                if (responseContent.Contains("error"))
                {
                    var data = JSON.Deserialize<GearfireInvalidTokenResponse>(input);
                    throw new Exception(data == null ? responseContent : data.message);
                }

                var parsedData = JSON.Deserialize<GearfireTokenResponse>(input);
                if (parsedData != null)
                {
                    return parsedData.access_token;
                }
            }

            throw new Exception(responseContent);
        }



        /// <summary>
        /// Gets a token, resolves the catalog start URL through two redirect hops, and reads
        /// catalog pages. It then builds one catalog per distributor plus a combined Gearfire
        /// catalog from all collected products.
        /// </summary>
        public List<GearfireDistributorCatalog> GetGearfireCatalogs()
        {
            var credentials = GetGearfireOrderingElectronicMethod().ParsedInfo;
            var accessToken = GetAccessToken(credentials);

            // All three collections are replaced on each call, so results from an earlier call
            // never mix into this one.
            _gearfireProducts = new List<GearfireProduct>();
            _gearfireDistributorCatalogs = new List<GearfireDistributorCatalog>();
            _distributors = new HashSet<string>();

            var catalogUri = GetInitialCatalogRedirect(accessToken);
            var resultData = GetCatalog(catalogUri, accessToken);
            // Each page's products are added inside ReadCatalogResponse. The loop follows
            // next_page until a page comes back with null or empty products. The first page is
            // read before the loop, so at least two requests are made.
            do
            {
                resultData = GetCatalog(resultData.next_page, accessToken);
            } while (resultData.products != null && resultData.products.Any());

            // Distributor codes must be collected before the per-distributor catalogs are built
            // from them.
            ScanCatalogForDistributors(_gearfireProducts);
            AddDistributorsToCatalog(_distributors);
            // The combined Gearfire catalog is built last, so it is always the final entry in the
            // returned list.
            AddGearfireCatalog();

            return _gearfireDistributorCatalogs;
        }

        private string GetInitialCatalogRedirect(string accessToken)
        {
            // Applies GetCatalogRedirect twice. The second call starts from the URL reached by the
            // first.
            var catalogGetFirstRedirect = GetCatalogRedirect(ApiCatalogUri, accessToken);
            return GetCatalogRedirect(catalogGetFirstRedirect, accessToken);
        }

        /// <summary>
        /// Sends a GET request and returns the URI of the request that produced the final response.
        /// With HttpClient's default redirect following, that is the address reached after
        /// redirects. A non-success status throws with the code and the reason phrase.
        /// </summary>
        public static string GetCatalogRedirect(string baseUri, string accessToken)
        {
            var client = new HttpClient
            {
                BaseAddress = new Uri(baseUri),
                DefaultRequestHeaders =
                {
                    Accept = { new MediaTypeWithQualityHeaderValue("application/json") },
                    Authorization = new AuthenticationHeaderValue(accessToken)
                }
            };

            // This blocks on the asynchronous call by reading Result, so the method stays
            // synchronous like the rest of the class.
            var responseResult = client.GetAsync(string.Empty).Result;

            if (!responseResult.IsSuccessStatusCode)
            {
                // The client is disposed before throwing on a failed status.
                client.Dispose();
                throw new Exception($"{(int)responseResult.StatusCode} ({responseResult.ReasonPhrase})");
            }

            client.Dispose();

            return responseResult.RequestMessage.RequestUri.ToString();
        }


        /// <summary>
        /// Fetches one catalog page with a bearer token. A 200 response is parsed and its products
        /// are added to _gearfireProducts. Any other status always throws through
        /// ReadCatalogErrorResponse, so a returned value is never null.
        /// </summary>
        private GearfireCatalogResponse GetCatalog(string catalogUri, string accessToken)
        {
            var client = new RestClient(catalogUri);
            var request = new RestRequest(Method.GET);
            request.AddHeader("Authorization", $"Bearer {accessToken}");
            request.AddHeader("Accept", "application/json");

            GearfireCatalogResponse output = null;
            var responseResult = client.Execute(request);
            try
            {
                using (var input = new StringReader(responseResult.Content))
                {
                    if (responseResult.StatusCode == HttpStatusCode.OK) //200
                    {
                        output = ReadCatalogResponse(input);
                    }
                    else
                    {
                        ReadCatalogErrorResponse(input);
                    }
                }
                return output;
            }
            catch (Exception ex)
            {
                // Failures are rethrown as a plain Exception that carries only the original
                // message.
                throw new Exception(ex.Message);
            }
        }

        private void ReadCatalogErrorResponse(StringReader responseContent)
        {
            var response = JSON.Deserialize<GearfireCatalogErrorResponse>(responseContent);
            if (response == null)
            {
                throw new Exception("JSON Structure Unknown");
            }

            // This method never returns. It throws either the parsed error message or a notice
            // that the structure is unknown.
            throw new Exception($"Error retrieving Catalog: {response.message}");
        }

        private GearfireCatalogResponse ReadCatalogResponse(StringReader responseContent)
        {
            var response = JSON.Deserialize<GearfireCatalogResponse>(responseContent);
            if (response == null)
            {
                throw new Exception("JSON Structure Unknown");
            }
            
            // A page with no products adds nothing here. The same empty products value is what
            // ends the paging loop in GetGearfireCatalogs.
            if (response.products?.Any() == true)
            {
                _gearfireProducts.AddRange(response.products);
            }
            
            return response;
        }

        private void ScanCatalogForDistributors(IEnumerable<GearfireProduct> products)
        {
            foreach (var gearfireProduct in products)
            {
                // Each distributor_data entry names one distributor that carries the product, and
                // the set keeps each code once.
                foreach (var distributor in gearfireProduct.distributor_data)
                {
                    _distributors.Add(distributor.distributor);
                }
            }
        }

        private void AddDistributorsToCatalog(HashSet<string> distributors)
        {
            foreach (var distributor in distributors)
            {
                var dist = new GearfireDistributorCatalog
                {
                    Distributor = distributor,
                    Products = new List<GearfireDistributorProduct>(),
                };

                // A product appears in the catalog of every distributor listed in its
                // distributor_data. Example: a product listing distributors A and B is added to
                // both A's and B's catalogs. If one product lists the same distributor twice, only
                // the first entry supplies cost and code.
                foreach (var gearfireProduct in _gearfireProducts.Where(x => x.distributor_data.FirstOrDefault(d => d.distributor == distributor) != null))
                {
                    var distributorData = gearfireProduct.distributor_data.FirstOrDefault(d => d.distributor == distributor);
                    if (distributorData != null)
                    {
                        AddProductToDistributorCatalog(dist.Products, gearfireProduct, distributorData);
                    }
                }

                _gearfireDistributorCatalogs.Add(dist);
            }
        }

        /// <summary>
        /// Builds the "Gearfire" catalog holding every product once, whatever distributor data it
        /// has.
        /// </summary>
        private void AddGearfireCatalog()
        {
            var gearfireBaseCatalog = new GearfireDistributorCatalog
            {
                Distributor = "Gearfire",
                Products = new List<GearfireDistributorProduct>(),
            };

            foreach (var gearfireProduct in _gearfireProducts)
            {
                // The cost comes from the product's first distributor entry. When there is none,
                // it falls back to the suggested retail price written with invariant formatting,
                // so 19.99 becomes "19.99". The product code is always the Gearfire product id,
                // not a distributor code.
                var distributorData = new GearfireDistributor
                {
                    dealer_cost = gearfireProduct.distributor_data.FirstOrDefault()?.dealer_cost ?? gearfireProduct.suggested_retail_price.ToString(CultureInfo.InvariantCulture),
                    product_code = gearfireProduct.id.ToString()
                };
                AddProductToDistributorCatalog(gearfireBaseCatalog.Products, gearfireProduct, distributorData);
            }

            _gearfireDistributorCatalogs.Add(gearfireBaseCatalog);
        }

        /// <summary>
        /// Product fields come from the Gearfire product, while cost and product code come from the
        /// given distributor entry. This is what lets one product carry different costs in
        /// different catalogs.
        /// </summary>
        private void AddProductToDistributorCatalog(ICollection<GearfireDistributorProduct> distributorCatalogProducts, GearfireProduct product, GearfireDistributor dealerData)
        {
            var distributorProduct = new GearfireDistributorProduct
            {
                upc = product.upc,
                title = product.title,
                category_desc = product.category_desc,
                department_desc = product.department_desc,
                manufacturer = product.manufacturer,
                model = product.model,
                dealer_cost = dealerData.dealer_cost,
                product_code = dealerData.product_code,
                suggested_retail_price = product.suggested_retail_price,
            };
            distributorCatalogProducts.Add(distributorProduct);
        }

        /// <summary>
        /// Gets a token and posts the order as a form. A 200 response becomes a Success result with
        /// ids and product lists. Any other status becomes an Error result carrying the messages
        /// instead of throwing.
        /// </summary>
        public GearfireSubmitOrderParseResponse SubmitOrder(GearfireOrderRequestBody gearfireOrderRequestBody)
        {
            var credentials = GetGearfireOrderingElectronicMethod().ParsedInfo;
            var accessToken = GetAccessToken(credentials);

            var client = new RestClient(SubmitOrderUri);
            var request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {accessToken}");
            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            request.AddParameter("order_type", gearfireOrderRequestBody.order_type);
            // The product list is sent as one form field holding its JSON serialization.
            request.AddParameter("products", JSON.Serialize(gearfireOrderRequestBody.products));

            var responseResult = client.Execute(request);

            try
            {
                using (var input = new StringReader(responseResult.Content))
                {
                    return responseResult.StatusCode == HttpStatusCode.OK //200
                        ? ReadSubmitOrderResponse(input)
                        : ReadSubmitOrderErrorResponse(input);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a response body that cannot be parsed, is rethrown with
                // the raw response body appended after a newline.
                throw new Exception($"{ex.Message}{Environment.NewLine}{responseResult.Content}");
            }
        }

        /// <summary>
        /// Expects the success payload's data object. Its order id, order number, accepted products
        /// and invalid products are copied unchanged.
        /// </summary>
        private static GearfireSubmitOrderParseResponse ReadSubmitOrderResponse(TextReader responseContent)
        {
            var response = JSON.Deserialize<GearfireOrderResponseSuccess>(responseContent);
            if (response == null)
            {
                throw new Exception("JSON Structure Unknown");
            }

            return new GearfireSubmitOrderParseResponse
            {
                SubmitStatus = GearfireSubmitStatusEnum.SubmitStatus.Success,
                OrderId = response.data.order_id,
                OrderNumber = response.data.order_number,
                Products = response.data.products,
                InvalidProducts = response.data.invalid_products,
            };
        }

        private static GearfireSubmitOrderParseResponse ReadSubmitOrderErrorResponse(TextReader input)
        {
            var response = JSON.Deserialize<GearfireOrderResponseError>(input);
            if (response == null)
            {
                throw new Exception("JSON Structure Unknown");
            }

            // Builds one line for the top-level message and one line for each entry in data.
            // Example: "Bad request" with two item errors gives three lines.
            var sb = new StringBuilder();
            sb.AppendLine(response.message);
            if (response.data != null)
                foreach (var data in response.data)
                {
                    sb.AppendLine(data.message);
                }
            return new GearfireSubmitOrderParseResponse
            {
                Message = sb.ToString(),
                SubmitStatus = GearfireSubmitStatusEnum.SubmitStatus.Error,
            };
        }

        /// <summary>
        /// Checks a Gearfire order and groups its items into one distributor order for each
        /// distinct combination of distributor code, warehouse, distributor PO number and shipping
        /// method. Each group gets a resolved vendor and its detail lines. It returns the status
        /// fields together with those groups.
        /// </summary>
        public GearfireGetAcknowledgementResult GetGearfireAcknowledgements(string orderId, bool bypass = false)
        {
            var distributorOrders = new List<GearfireDistributorOrder>();

            // Items are grouped only when the status is APPLIED or COMPLETED, or when bypass is
            // set and items exist. Any other status returns the header with an empty Orders list.
            var gearfireOrder = GetGearfireCheckOrder(orderId);

            //check the order to be valid and do stuff.
            if ((bypass && gearfireOrder.Items != null) || gearfireOrder.CheckOrderStatus == GearfireCheckOrderStatusEnum.CheckOrderStatus.APPLIED.ToString() || gearfireOrder.CheckOrderStatus == GearfireCheckOrderStatusEnum.CheckOrderStatus.COMPLETED.ToString())
            {
                foreach (var gearfireCheckOrderData in gearfireOrder.Items)
                {
                    var distributor = gearfireCheckOrderData.distributor.distributor_code;
                    var warehouseId = gearfireCheckOrderData.warehouse_id;
                    var vendorOrderNumber = gearfireCheckOrderData.distributor.distributor_po_number;
                    var shippingMethod = gearfireCheckOrderData.shipping_method;

                    // Looks for an existing group that matches all four keys. Example: two items
                    // from one distributor, same PO and warehouse but shipped GROUND and AIR, form
                    // two groups.
                    var distributorOrderData = distributorOrders.FirstOrDefault(x => x.Distributor == distributor && x.ShippingMethod == shippingMethod && x.VendorOrderNumber == vendorOrderNumber && x.WarehouseId == warehouseId);
                    if (distributorOrderData == null)
                    {
                        distributorOrderData = new GearfireDistributorOrder
                        {
                            Distributor = distributor,
                            WarehouseId = warehouseId,
                            VendorOrderNumber = vendorOrderNumber,
                            ShippingMethod = shippingMethod,
                            DateCompleted = gearfireOrder.DateCompleted,
                            DateOrdered = gearfireOrder.DateOrdered,
                            OrderNumber = $"{gearfireOrder.OrderNumber}{(string.IsNullOrEmpty(shippingMethod) ? string.Empty : "-" + shippingMethod)}",
                            ConfirmationNumber = gearfireOrder.ConfirmationNumber,
                            OrderDetails = new List<GearfireDistributorOrderDetail>()
                        };
                        // The vendor is resolved once per group, when the group is created. When
                        // that fails, ValidateVendor returns null and adds a line to
                        // gearfireOrder.Message.
                        distributorOrderData.Vendor = ValidateVendor(gearfireOrder, distributorOrderData);

                        distributorOrders.Add(distributorOrderData);
                    }
                    decimal dec;
                    // A fulfilled price that cannot be parsed is recorded as zero cost rather than
                    // rejecting the item.
                    if (!decimal.TryParse(gearfireCheckOrderData.fulfilled_price, out dec))
                    {
                        dec = decimal.Zero;
                    }
                    DateTime dt;
                    // A ship date that cannot be parsed becomes null, which marks the item as not
                    // yet shipped.
                    var shippedDateParsed = DateTime.TryParse(gearfireCheckOrderData.date_shipped, out dt);

                    distributorOrderData.OrderDetails.Add(new GearfireDistributorOrderDetail
                    {
                        Cost = dec,
                        DateShipped = shippedDateParsed ? dt : (DateTime?)null,
                        GearfireProductId = gearfireCheckOrderData.product.product_id,
                        Quantity = gearfireCheckOrderData.quantity
                    });
                }

                // Inside this branch, the message can only have been filled by ValidateVendor, so
                // a non-empty message means at least one group has no vendor.
                if (!string.IsNullOrEmpty(gearfireOrder.Message))
                {
                    gearfireOrder.Message = "Unable to process P/O..." + gearfireOrder.Message;
                }
            }

            return new GearfireGetAcknowledgementResult
            {
                OrderNumber = gearfireOrder.OrderNumber,
                ConfirmationNumber = gearfireOrder.ConfirmationNumber,
                CheckOrderStatus = gearfireOrder.CheckOrderStatus,
                Message = gearfireOrder.Message,
                DateCompleted = gearfireOrder.DateCompleted,
                DateOrdered = gearfireOrder.DateOrdered,
                Orders = distributorOrders
            };
        }

        /// <summary>
        /// Resolves a group's distributor to a system vendor. Without a warehouse it tries the
        /// vendor code alone first. It then tries the code with the warehouse, and then the parent
        /// vendor code with the warehouse. When all of these fail, it appends a not-found line to
        /// the response message and returns null.
        /// </summary>
        private VendorModel ValidateVendor(GearfireCheckOrderParseResponse response, GearfireDistributorOrder order)
        {
            //No Warehouse Checking...
            if (string.IsNullOrEmpty(order.WarehouseId))
            {
                // When the warehouse is empty and this lookup fails, the method goes on to the
                // warehouse-based lookups, using the empty warehouse.
                var vendor = _vendorBusinessService.GetVendorByVendorCode(order.Distributor);
                if (vendor != null)
                {
                    return vendor;
                }
            }

            //Find Vendor Code with Warehouse.
            var vendorWarehouse = _vendorBusinessService.GetVendorByVendorCodeAndWarehouse(order.Distributor, order.WarehouseId);
            if (vendorWarehouse != null)
            {
                return vendorWarehouse;
            }

            //If Not found sent to Parent and check...
            var vendorParentWarehouse = _vendorBusinessService.GetVendorByParentVendorCodeAndWarehouse(order.Distributor, order.WarehouseId);
            if (vendorParentWarehouse != null)
            {
                return vendorParentWarehouse;
            }

            response.Message += $"{Environment.NewLine}{order.DistributorWarehouse} not found in system.";
            return null;
        }

        /// <summary>
        /// Gets a token and reads the order's check endpoint. A 200 response is parsed as success.
        /// Any other status becomes a parse result with status ERROR and the collected messages.
        /// </summary>
        private GearfireCheckOrderParseResponse GetGearfireCheckOrder(string orderId)
        {
            // Set before the request so the catch can append the body. It stays empty if the
            // failure happens before a response arrives.
            var bodyText = String.Empty;
            try
            {
                var credentials = GetGearfireOrderingElectronicMethod().ParsedInfo;
                var accessToken = GetAccessToken(credentials);

                // Fills the order id into the {0} slot of the check-order path.
                var client = new RestClient(string.Format(CheckOrderUri, orderId));
                var request = new RestRequest(Method.GET);
                request.AddHeader("Authorization", $"Bearer {accessToken}");

                var responseResult = client.Execute(request);
                bodyText = responseResult.Content;
                using (var input = new StringReader(responseResult.Content))
                {
                    return responseResult.StatusCode == HttpStatusCode.OK ? ReadCheckOrderResponse(input) : ReadCheckOrderErrorResponse(input);
                }
            }
            catch (Exception ex)
            {
                // Rethrows with the raw response body on a new line after the message, so the
                // actual server reply can be read.
                throw new Exception($"{ex.Message}{Environment.NewLine}{bodyText}");
            }
        }

        private static GearfireCheckOrderParseResponse ReadCheckOrderResponse(TextReader responseContent)
        {
            var response = JSON.Deserialize<GearfireCheckOrderSuccessResponse>(responseContent);
            if (response == null)
            {
                throw new Exception("JSON Structure Unknown");
            }

            // Order and completion dates that cannot be parsed become null instead of failing the
            // whole check.
            var dateCompletedParse = DateTime.TryParse(response.data.date_completed, out var dateCompleted);
            var dateOrderedParse = DateTime.TryParse(response.data.order_date, out var dateOrdered);

            return new GearfireCheckOrderParseResponse
            {
                Items = response.data.order_items,
                CheckOrderStatus = response.data.order_status,
                OrderNumber = response.data.order_number,
                DateOrdered = dateOrderedParse ? dateOrdered : (DateTime?)null,
                DateCompleted = dateCompletedParse ? dateCompleted : (DateTime?)null,
                ConfirmationNumber = response.data.confirmation_number
            };
        }

        /// <summary>
        /// Only Message and the ERROR status are set. Items stays unset, so the bypass path in
        /// GetGearfireAcknowledgements does not take this result.
        /// </summary>
        private static GearfireCheckOrderParseResponse ReadCheckOrderErrorResponse(TextReader responseContent)
        {
            var response = JSON.Deserialize<GearfireCheckOrderErrorResponse>(responseContent);
            if (response == null)
            {
                throw new Exception("JSON Structure Unknown");
            }

            var sb = new StringBuilder();
            sb.AppendLine(response.message);
            if (response.data != null)
                foreach (var data in response.data)
                {
                    sb.AppendLine(data.message);
                }
            return new GearfireCheckOrderParseResponse
            {
                Message = sb.ToString(),
                CheckOrderStatus = GearfireCheckOrderStatusEnum.CheckOrderStatus.ERROR.ToString()
            };
        }

        private List<OrderAcknowledgement> ConvertToInternalFormat(GearfireGetAcknowledgementResult distributorOrder)
        {
            // The Gearfire vendor is passed along with the distributor orders. The converter
            // produces the internal acknowledgements that the split and update steps consume.
            return _gearfireAcknowledgementConverter.ConvertToInternalFormat(distributorOrder, _gearfireVendor);
        }

        /// <summary>
        /// Processes acknowledgements in two data access scopes. The first loads the primary
        /// purchase order, converts the acknowledgements, gathers the special order lines linked to
        /// it, and creates and saves one new PO per acknowledgement. The second moves special
        /// orders and receiving onto the new POs and then deletes the primary PO.
        /// </summary>
        public void ProcessAcknowledgements(GearfireGetAcknowledgementResult distributorOrder)
        {
            PurchaseOrder primaryPurchaseOrder;
            List<OrderAcknowledgement> acks;
            List<SpecialOrderDetail> specialOrderDetails;

            using (ServiceDataAccessHandle)
            {
                //need to get ack, sp, and clone purchase order
                primaryPurchaseOrder = _purchaseOrderDataService.GetPurchaseOrderByPONumber(distributorOrder.AxisOrderNumber);
                if (primaryPurchaseOrder == null)
                {
                    // Fails before anything is converted or created when the Axis order number
                    // does not match a purchase order.
                    throw new Exception($"Primary Purchase Order,{distributorOrder.AxisOrderNumber}, Not Found, Please Try Again!");
                }
                acks = ConvertToInternalFormat(distributorOrder);
                // The special order lines must be read while they still point at the primary PO's
                // details, before the primary PO is split and later deleted.
                specialOrderDetails = GetSpecialOrderDetails(primaryPurchaseOrder);
                // This fills PurchaseOrderId on each acknowledgement it turns into a PO, and
                // ApplyAcknowledgementUpdates depends on those IDs.
                SplitAcknowledgementsIntoPurchaseOrders(acks, primaryPurchaseOrder);
                SaveChanges();
            }

            using (ServiceDataAccessHandle)
            {
                ApplyAcknowledgementUpdates(acks, specialOrderDetails);
                // The primary PO is deleted only after its special orders and receiving have been
                // moved to the new POs.
                _purchaseOrderService.DeletePurchaseOrder(primaryPurchaseOrder.PurchaseOrderID);
            }
        }

        /// <summary>
        /// Only acknowledgements with a positive PurchaseOrderId are handled, which are the ones
        /// that got a new PO. For each product it sets the acknowledged quantity, relinks special
        /// orders and updates receiving, and then saves once per PO.
        /// </summary>
        private void ApplyAcknowledgementUpdates(List<OrderAcknowledgement> acks, List<SpecialOrderDetail> specialOrderDetails)
        {
            foreach (var ack in acks.Where(x => x.PurchaseOrderId > 0))
            {
                var po = DataServiceUnitOfWork.DataAccessService.GetById<PurchaseOrder>(ack.PurchaseOrderId);
                if (po == null)
                {
                    throw new Exception($"Purchase Order Not Found with ID {ack.PurchaseOrderId}");
                }

                // Received items are loaded once per PO and shared by every product line of that
                // PO.
                var receivedItems = _receivingService.GetPurchaseOrderReceivedItems(po.PurchaseOrderID);

                foreach (var productAck in ack.FilteredProductAcknowledgements)
                {
                    // Matches the PO line by product, and the first line with that product wins. A
                    // product with no line throws and stops the rest of the processing.
                    var poDetail = po.PurchaseOrderDetails.FirstOrDefault(pd => pd.ProductID == productAck.ProductID);
                    if (poDetail == null)
                    {
                        throw new Exception($"Purchase Order Detail Not Found with Product ID {productAck.ProductID}");
                    }
                    // The acknowledged quantity is the quantity the acknowledgement says was
                    // allocated.
                    poDetail.QtyAcknowledged = productAck.QtyAllocated;
                    UpdateSpecialOrderDetail(specialOrderDetails, productAck, poDetail);
                    UpdateReceiving(poDetail, receivedItems, productAck);
                }

                DataServiceUnitOfWork.Save();
            }
        }

        /// <summary>
        /// For non-serial items that already have a received record, it copies the acknowledged
        /// cost onto that record and sets the received quantity to zero. Serial items and lines
        /// without a received record are left alone.
        /// </summary>
        private void UpdateReceiving(PurchaseOrderDetail poDetail, List<ReceivedItem> receivedItems, ProductAcknowledgement productAck)
        {
            if (poDetail.IsUPCSerialItem) return; //Only Non Serial Items

            var receivedItem = receivedItems.FirstOrDefault(item => item.PurchaseOrderDetailId == poDetail.PurchaseOrderDetailID);
            if (receivedItem == null)
            {
                return;
            }

            receivedItem.Cost = productAck.Cost;
            receivedItem.QtyReceived = 0;
            _receivingService.SaveReceivedItem(receivedItem);
        }

        /// <summary>
        /// Relinks up to QtyAllocated special order lines for the product, oldest UpdateDateTime
        /// first, to the new PO line. Example: with 3 allocated and only 2 matching lines, it
        /// relinks 2 and stops.
        /// </summary>
        private void UpdateSpecialOrderDetail(List<SpecialOrderDetail> specialOrderDetails, ProductAcknowledgement productAck, PurchaseOrderDetail poDetail)
        {
            if (!specialOrderDetails.Any())
            {
                return;
            }
            for (int i = 0; i < productAck.QtyAllocated; i++)
            {
                var so = specialOrderDetails
                        .Where(sod => sod.ProductID == poDetail.ProductID)
                        .OrderBy(sod => sod.UpdateDateTime)
                        .FirstOrDefault();

                if (so == null)
                {
                    // Not enough special orders for the incoming acknowledgements.
                    break;
                }

                _salesOrderBusinessService.UpdateSpecialOrderWithNewPODetailIDByID(so.SpecialOrderDetailID, poDetail.PurchaseOrderDetailID);
                // Removing each relinked line from the shared list keeps later acknowledgements
                // for the same product from claiming it again.
                specialOrderDetails.Remove(so);
            }
        }

        /// <summary>
        /// Clones the primary PO once for each acknowledgement that has products, and gives the
        /// clone the acknowledgement's vendor and a unique PO number. The clone is saved so it has
        /// an ID, and then it receives the acknowledged items.
        /// </summary>
        private void SplitAcknowledgementsIntoPurchaseOrders(List<OrderAcknowledgement> acks, PurchaseOrder primaryPurchaseOrder)
        {
            foreach (var ack in acks)
            {
                if (!ack.FilteredProductAcknowledgements.Any())
                {
                    continue;
                }

                var firstProductDetailAck = ack.FilteredProductAcknowledgements.First();
                // The suffix is the ShipVia of the first product only. Example: PO "PO100" whose
                // first product ships "UPS" becomes "PO100-UPS".
                var newPoNumber = primaryPurchaseOrder.PurchaseOrderNumber + (string.IsNullOrEmpty(firstProductDetailAck.ShipVia) ? string.Empty : "-" + firstProductDetailAck.ShipVia);

                var newPo = (PurchaseOrder)primaryPurchaseOrder.Clone();
                // Keeps the cloned vendor order number unless the acknowledgement supplies one.
                if (!string.IsNullOrEmpty(ack.VendorOrderNumber))
                {
                    newPo.VendorOrderNo = ack.VendorOrderNumber;
                }
                // Clears the cloned Vendor reference so that the new PO is tied to the
                // acknowledged vendor only through VendorID.
                newPo.Vendor = null;
                newPo.VendorID = ack.VendorID;
                newPo.AcknowledgmentDate = DateTime.Now;
                // Records the primary PO number on the clone, because the primary PO itself is
                // deleted later.
                newPo.ZenlaNexPurchaseOrderNumber = primaryPurchaseOrder.PurchaseOrderNumber;
                newPo.PurchaseOrderNumber = GetUniquePoNumber(newPoNumber, ack.VendorID);
                newPo.POType = (int)Axis.Shared.Common.Enums.PurchaseOrderType.SystemCreatedByAcknowledgement;
                newPo.ZenlaNexStage = (short)AxisBusinessService.Model.Enums.EnumZenlaNexStage.AcknowledgementProcessed;
                HelperFunctions.SetCommonFields(newPo);

                DataServiceUnitOfWork.DataAccessService.Add(newPo);
                // Saving here gives newPo its PurchaseOrderID. Both the acknowledgement and the
                // add-items request need that ID.
                DataServiceUnitOfWork.Save();

                ack.PurchaseOrderId = newPo.PurchaseOrderID;
                AddItemsToPurchaseOrder(newPo, ack.FilteredProductAcknowledgements);
                DataServiceUnitOfWork.Save();
            }
        }

        /// <summary>
        /// Returns the number unchanged when it is free for the vendor. Otherwise it appends -1, -2
        /// and so on to the base number. Example: if "PO100-UPS" and "PO100-UPS-1" exist, the
        /// result is "PO100-UPS-2".
        /// </summary>
        private string GetUniquePoNumber(string poNumber, int ackVendorId)
        {
            var globalPoNumber = poNumber;
            var versionCounter = 0;
            while (_purchaseOrderDataService.IsPONumberDuplicateForVendor(globalPoNumber, ackVendorId, 0))
            {
                versionCounter++;
                globalPoNumber = $"{poNumber}-{versionCounter}";
            }
            return globalPoNumber;
        }

        /// <summary>
        /// Requests one new line per product acknowledgement, ordering the allocated quantity, and
        /// hands the request to the add-items service.
        /// </summary>
        private void AddItemsToPurchaseOrder(PurchaseOrder purchaseOrder, IEnumerable<ProductAcknowledgement> ackList)
        {
            var request = new AddItemsToPurchaseOrderRequest
            {
                ExistingPurchaseOrderID = purchaseOrder.PurchaseOrderID
            };

            foreach (var ack in ackList)
            {
                request.CreatePurchaseOrderDetailInfoList.Add(new CreatePurchaseOrderDetailInfo
                {
                    ProductID = ack.ProductID,
                    QtyToOrder = ack.QtyAllocated
                });
            }

            _purchaseOrderAddItemsBusinessService.AddItemsToPurchaseOrder(request);
        }

        /// <summary>
        /// Collects the special order lines linked to each detail of the PO. A null PO or a null
        /// detail collection gives an empty list, and a null lookup result for a detail is skipped.
        /// </summary>
        private List<SpecialOrderDetail> GetSpecialOrderDetails(PurchaseOrder po)
        {
            var specialOrderDetail = new List<SpecialOrderDetail>();

            if (po?.PurchaseOrderDetails == null)
            {
                return specialOrderDetail;
            }

            foreach (var poDetail in po.PurchaseOrderDetails)
            {
                var sods = _salesOrderDataService.GetSpecialOrderDetailToLinkPurchaseOrder(poDetail.PurchaseOrderDetailID);
                if (sods != null)
                {
                    specialOrderDetail.AddRange(sods);
                }
            }

            return specialOrderDetail;
        }
    }
}
