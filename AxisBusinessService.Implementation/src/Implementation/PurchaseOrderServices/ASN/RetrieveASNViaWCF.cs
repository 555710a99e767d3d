/*
 * Retrieves ASNs for a vendor whose name passes a prefix check. The vendor's WCF SubmitPO method
 * is loaded and turned into credentials. Open purchase orders at the AcknowledgementProcessed
 * stage are read, and one ASN response is requested for each distinct, non-blank
 * ZenlaNexPurchaseOrderNumber. Each ASN header is then stored through POBusinessService, its
 * shpToAdr2 is overwritten with a built PO number, and its PONumber is blanked when the order is
 * no longer open. Each non-null response also gets a log message. The steps share instance fields,
 * so they must run in the order RetrieveVendorOrderASNs calls them. Static settings can switch
 * fetching to a local XML file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Text;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Helpers;
using Axis.Shared.Common.Logging;
using AldaRio.Interfaces;
using AldaRio.Model;
using OrderImporter;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.PurchaseOrderServices;
using AxisBusinessService.Interfaces.PurchaseOrderServices.ASN;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.PurchaseOrderModel;
using AxisBusinessService.Model.Requests;
using AxisCommonModel;
using AxisConstantLibrary;
using AxisDataService.Interfaces.PurchaseOrderServices;
using AxisDataService.Interfaces.VendorServices;
using AxisExceptionTypes;

namespace AxisBusinessService.Implementation.PurchaseOrderServices.ASN
{
    /// <summary>
    /// This class retrieves ASNs from ZenlaNex API. Note this is not instance specific.
    /// </summary>
    // parameter is a ElectronicMethodType enum - exported as string
    [Export("3000", typeof(IRetrieveASNElectronically))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class RetrieveASNViaWCF : BusinessServiceBase, IRetrieveASNElectronically
    {
        /// <summary>
        /// Static, so it is set once per AppDomain by the static constructor and shared by every
        /// instance.
        /// </summary>
        private static bool _isTest;
        private static string _testASNXMLFilename;

        /// <summary>
        /// Reads the test settings from the application configuration.
        /// </summary>
        static RetrieveASNViaWCF()
        {
            string test = System.Configuration.ConfigurationManager.AppSettings["QATesting"];
            if (test != null)
            {
                // Any casing of "true" turns on test mode, and a missing key leaves it false.
                _isTest = test.ToLower() == "true";
            }

            // used for unit testing only
            _testASNXMLFilename = System.Configuration.ConfigurationManager.AppSettings["ASNXMLFilename"];
            // A missing setting or a file that does not exist at startup becomes empty, so GetASNs
            // then uses the live call.
            if (String.IsNullOrEmpty(_testASNXMLFilename) || !File.Exists(_testASNXMLFilename))
            {
                _testASNXMLFilename = "";
            }
        }

        private Vendor _vendor;
        private ElectronicMethod _electronicMethod;
        /// <summary>
        /// Recreated on each RetrieveVendorOrderASNs call and returned to the caller as the same
        /// list instance.
        /// </summary>
        private IList<ElectronicASNHolder> _ASNs;

        /// <summary>
        /// Stays null when the communication settings parse to null, and GetASNs passes it on
        /// unchanged.
        /// </summary>
        private IZenlaNexCredentials _zenlaNexCredentials;

        private IPurchaseOrderBusinessService _poBusinessService;

        protected IPurchaseOrderBusinessService POBusinessService
        {
            // Resolved on first use and then reused for the life of the instance.
            get { return _poBusinessService ?? (_poBusinessService = ServiceLocator.GetInstance<IPurchaseOrderBusinessService>()); }
        }

        /// <summary>
        /// Pull ASNs for Orders that have been acknowledged. Each order has its own credentials.
        /// In the future an envelope service may return all the remittance advice at once.
        /// </summary>
        /// <param name="vendor"></param>
        public IList<ElectronicASNHolder> RetrieveVendorOrderASNs(Vendor vendor)
        {
            // Reset before the handle opens, so no holders from an earlier call remain on this
            // instance.
            _ASNs = new List<ElectronicASNHolder>();

            using (ServiceDataAccessHandle)
            {
                _vendor = vendor;

                // Only vendors whose name starts with "fenvenor", in any case, are supported;
                // others throw.
                if (_vendor.VendorName.ToLower().StartsWith(VendorName.FENVENOR_COMPARE_NAME))
                {
                    // The same lookup as in ElectronicOrderASN, but here the credentials come from
                    // ParseWCFCommunicationSettings.
                    _electronicMethod = DataServiceUnitOfWork
                        .ResolveDataService<IVendorDataService>()
                        .GetVendorElectronicMethodByInterfaceType(_vendor,
                            InterfaceType.SubmitPO,
                            ElectronicMethodType.WCF);

                    // Credentials must exist before GetASNs uses them, and QualifyAndAdjustASN
                    // works on the list that GetASNs fills.
                    ElectronicMethodToCredentials();
                    GetASNs();
                    QualifyAndAdjustASN();
                }
                else
                {
                    // Thrown inside the using block, so the handle is still disposed.
                    throw new BusinessServiceException("Fenvenor Vendor not found.", ExceptionSeverityLevel.ERROR);
                }

                return _ASNs;
            }
        }

        private void ElectronicMethodToCredentials()
        {
            var commSettings = ElectronicMethodConnectionParser.ParseWCFCommunicationSettings(_electronicMethod.CommunicationSettings);
            if (commSettings != null)
            {
                // Maps UserId to CustomerId and Test to TestEndPoint.
                _zenlaNexCredentials = new ZenlaNexCredentials
                {
                    CustomerId = commSettings.UserId,
                    Password = commSettings.Password,
                    TestEndPoint = commSettings.Test
                };
            }
        }

        /// <summary>
        /// Ask Axis business layer to get each ASN by purchase order id.
        /// </summary>
        private void GetASNs()
        {
            IZenlaNexService zenlaNexService = ServiceLocator.GetInstance<IZenlaNexService>();

            // Distinct makes each vendor PO number queried once even when several orders share it,
            // and blank numbers are skipped.
            foreach (var PO in GetProcessedAcknowledgements().Select(po => po.ZenlaNexPurchaseOrderNumber).Distinct())
            {
                if (!String.IsNullOrWhiteSpace(PO))
                {
                    // The file-based call needs both test mode and a non-empty filename; otherwise
                    // the live call with credentials is made.
                    var asn = new ElectronicASNHolder { 
                        ASNResponse = (_isTest && !string.IsNullOrEmpty(_testASNXMLFilename)) 
                            ? zenlaNexService.GetOrderAsn(PO, _testASNXMLFilename) 
                            : zenlaNexService.GetOrderAsn(_zenlaNexCredentials, PO)
                    };
                    // A holder is added even when its response carries only an error, so
                    // QualifyAndAdjustASN can log that error.
                    _ASNs.Add(asn);
                }
            }
        }

        /// <summary>
        /// Get all purchase order that were acknowledged.
        /// </summary>
        /// <returns></returns>
        private IList<PurchaseOrderModel> GetProcessedAcknowledgements()
        {
            IPurchaseOrderDataService PODataService =
                DataServiceUnitOfWork.ResolveDataService<IPurchaseOrderDataService>();
            // Only open orders for this vendor at the AcknowledgementProcessed stage are returned.
            var requestCriteria
                = new PurchaseOrderByVendorRequest((long)_vendor.VendorID, (short)AxisBusinessService.Model.Enums.EnumZenlaNexStage.AcknowledgementProcessed);
            return PODataService.GetOpenPurchaseOrdersByVendor(requestCriteria, null);
        }

        /// <summary>
        /// Each PO can have 0 to N ASN. AxisCare requires additional information taken from each ASN header.
        /// BackOrder and normal ASNs are handled differently.
        /// </summary>
        private void QualifyAndAdjustASN()
        {
            foreach (var ASN in _ASNs)
            {
                var sb = new StringBuilder();
                // For a null holder or response nothing is appended and no log message is set.
                if (ASN != null && ASN.ASNResponse != null)
                {
                    if (ASN.ASNResponse.asn != null)
                    {
                        for (int i = 0; i < ASN.ASNResponse.asn.Count(); i++)
                        {
                            var asn = ASN.ASNResponse.asn[i];
                            var asnHeader = asn.ASNHeader;
                            if (i == 0)
                            {
                                // The header line is written once per response, using the first
                                // ASN's PONumber, e.g. "3 ASN's Found for " followed by that
                                // number.
                                sb.Append(ASN.ASNResponse.asn.Count().ToString().Trim() + " ASN's Found for " + asn.ASNHeader.PONumber + "\r\n");
                            }
                            // The ASN is stored before the PO number is built, because NfaSplit
                            // comes from the stored record.
                            var zenlaNexASNTuple = AddASNToZenlaNexASN(asnHeader);
                            ZenlaNexASN zenlaNexASN = zenlaNexASNTuple.Item1;
                            bool isOpenOrder = zenlaNexASNTuple.Item2;

                            var newPoNumber =
                                ZenlaNexPONumberHelper.BuildZenlaNexPONumberWithBackorder(asnHeader.PONumber,
                                                                                          asnHeader.shipWhse,
                                                                                          asnHeader.shipMthd,
                                                                                          asnHeader.acsBckOrd ?? 99,
                                                                                          zenlaNexASN.NfaSplit);
                            // shpToAdr2 carries the built PO number on to the converter.
                            asnHeader.shpToAdr2 = newPoNumber;
                            if (isOpenOrder)
                            {
                                sb.Append("Importing " + newPoNumber + "\r\n");
                            }
                            else
                            {
                                // A blank PONumber makes ElectronicOrderASN skip this ASN, which
                                // is how closed orders are left out.
                                asnHeader.PONumber = String.Empty;
                                sb.Append("Skipping " + newPoNumber + "\r\n");
                            }
                        }
                    }
                    else
                    {
                        // A response without ASNs logs only its error message.
                        sb.Append(ASN.ASNResponse.ErrorMessage + "\r\n");
                    }
                }
                // The log message is set only when both the ASN holder and its response exist.
                if (ASN != null && ASN.ASNResponse != null) ASN.ASNResponse.LogMessage = sb.ToString();
            }
        }

        /// <summary>
        /// Add the asn to the Axis database and return whether or not the purchaseorder number is still open.
        /// </summary>
        /// <param name="asnHeader"></param>
        /// <returns></returns>
        private Tuple<ZenlaNexASN, bool> AddASNToZenlaNexASN(AsnHeader asnHeader)
        {
            // Warehouse, ship method and backorder go through the helper conversions, and a null
            // acsOrder is sent as "0".
            return POBusinessService.AddASNToZenlaNexASN(asnHeader.PONumber,
                ZenlaNexPONumberHelper.ConvertWarehouse(asnHeader.shipWhse),
                ZenlaNexPONumberHelper.ConvertShipMethodToShipVia(asnHeader.shipMthd),
                ZenlaNexPONumberHelper.ConvertBackOrder(asnHeader.acsBckOrd ?? 99),
                (asnHeader.acsOrder ?? 0).ToString().Trim());
        }
    }
}
