/*
 * Fetches ZenlaNex acknowledgements for a vendor through a web service. The static constructor
 * reads the QA settings once for all instances. A retrieval loads the vendor's SubmitPO WCF method
 * and builds credentials from its settings. It then asks the service for all acknowledgements from
 * the stored last-run date up to midnight tomorrow and records the current time as the new
 * last-run date. Only vendors whose name starts with the FENVENOR_COMPARE_NAME value are queried;
 * others get an empty list. The result holds at most one holder, wrapping the whole service
 * response.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using AldaRio.Interfaces;
using AldaRio.Model;
using AxisBusinessService.Interfaces.PurchaseOrderServices.Acknowledgement;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.PurchaseOrderModel;
using AxisConstantLibrary;
using AxisDataService.Interfaces.VendorServices;
using AxisCommonModel;
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using System.ComponentModel.Composition;
using AxisBaseBusinessService.Interfaces;
using AxisDataService.Interfaces.KeyValueLookup;
using AxisDataService.Interfaces.PurchaseOrderServices;
using AxisBusinessService.Model.Requests;

namespace AxisBusinessService.Implementation.PurchaseOrderServices.Acknowledgement
{
    /// <summary>
    /// Service get all allocated allocations from zenlanex
    /// </summary>    
    [Export("3000", typeof(IRetrieveAcknowledgementElectronically))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class RetrieveAcknowledgementViaWCF : BusinessServiceBase, IRetrieveAcknowledgementElectronically
    {
        private Vendor _vendor;
        private ElectronicMethod _electronicMethod;
        private IList<ElectronicAcknowledgementHolder> _acknowledgements;
        private IList<PurchaseOrderModel> _purchaseOrders;
        private IZenlaNexCredentials _zenlaNexCredentials;
        /// <summary>
        /// Static, so shared by every instance; stays true only when QATesting equals "true" in any
        /// case and AckXMLFilename names an existing file.
        /// </summary>
        private static bool _isTest;
        private static string _testAckXMLFilename;

        static RetrieveAcknowledgementViaWCF()
        {
            if (ConfigurationManager.AppSettings["QATesting"] != null)
            {
                _isTest = ConfigurationManager.AppSettings["QATesting"].ToLower().Equals("true");
            }

            _testAckXMLFilename = ConfigurationManager.AppSettings["AckXMLFilename"];

            // With QATesting "True" but the file missing, both fields are reset to false and "".
            if (_isTest &&
                !string.IsNullOrEmpty(_testAckXMLFilename) &&
                File.Exists(_testAckXMLFilename))
            {
                return;
            }

            _isTest = false;
            _testAckXMLFilename = "";
        }

        public IList<ElectronicAcknowledgementHolder> RetrieveVendorOrderAcknowledgements(Vendor vendor)
        {
            // Created before the vendor check, so a vendor that is not queried gets an empty list
            // rather than null.
            _acknowledgements = new List<ElectronicAcknowledgementHolder>();

            using (ServiceDataAccessHandle)
            {
                _vendor = vendor;

                // Only vendors whose name starts with "fenvenor", in any case, are fetched; for all
                // others nothing is retrieved and the empty list is returned.
                if (_vendor.VendorName.ToLower().StartsWith(VendorName.FENVENOR_COMPARE_NAME))
                {
                    _electronicMethod = DataServiceUnitOfWork.ResolveDataService<IVendorDataService>()
                                            .GetVendorElectronicMethodByInterfaceType(_vendor,
                                                                                        InterfaceType.SubmitPO,
                                                                                        ElectronicMethodType.WCF);
                    ElectronicMethodToCredentials();
                    GetAcknowledgementsByDate();
                }

                return _acknowledgements;
            }
        }

        private void ElectronicMethodToCredentials()
        {
            var connectionInfo =
                ElectronicMethodConnectionParser.ParseWCFCommunicationSettings(_electronicMethod.CommunicationSettings);

            // When parsing yields null, the credentials keep their earlier value, which is null on
            // a new instance.
            if (connectionInfo != null)
            {
                _zenlaNexCredentials = new ZenlaNexCredentials()
                {
                    CustomerId = connectionInfo.UserId,
                    Password = connectionInfo.Password,
                    TestEndPoint = connectionInfo.Test
                };
            }
        }

        private IList<PurchaseOrderModel> GetSubmittedPOs()
        {
            // Only the vendor's open orders at the POSubmitted stage are selected.
            var request = new PurchaseOrderByVendorRequest(_vendor.VendorID, (short)AxisBusinessService.Model.Enums.EnumZenlaNexStage.POSubmitted);
            return DataServiceUnitOfWork.ResolveDataService<IPurchaseOrderDataService>()
                                        .GetOpenPurchaseOrdersByVendor(request, null);
        }

        private void GetAcknowledgements()
        {
            // A null result is treated as no orders, so no requests are made.
            _purchaseOrders = GetSubmittedPOs() ?? new List<PurchaseOrderModel>();
            var service = ServiceLocator.GetInstance<IZenlaNexService>();

            foreach (var p in _purchaseOrders)
            {
                _acknowledgements.Add(
                    new ElectronicAcknowledgementHolder
                    {
                        AcknowledgementResponse = _isTest ? 
                                                    service.GetOrderAck(p.PurchaseOrderNumber, _testAckXMLFilename) : 
                                                    service.GetOrderAck(_zenlaNexCredentials, p.PurchaseOrderNumber)
                    });
            }
        }
        
        private void GetAcknowledgementsByDate()
        {
            var keyValueLookupDataService = DataServiceUnitOfWork.ResolveDataService<IKeyValueLookupDataService>();

            // With no stored date the range starts today.
            DateTime lastdate = keyValueLookupDataService.GetDateTimeValueByKey(KeyLookupName.ZenlaNexAcknowledgementLastDate) 
                                        ?? DateTime.Today;

            // The time is dropped, so a last run at 14:30 starts the range at midnight of that day
            // and acknowledgements from that day can be returned again.
            DateTime beginDate = lastdate.Date;

            var service = ServiceLocator.GetInstance<IZenlaNexService>();

            // The end date is midnight tomorrow, so acknowledgements from later today fall inside
            // the range.
            var response = service.GetOrderAckTime(_zenlaNexCredentials, beginDate, DateTime.Today.AddDays(1).Date);
            
            // A null response adds nothing and the list stays empty.
            if (response != null)
            {
                _acknowledgements.Add(
                        new ElectronicAcknowledgementHolder
                        {
                            AcknowledgementResponse = response
                        });
            }

            // The date is advanced even when the response was null, so the next run starts from
            // today's date.
            keyValueLookupDataService.SetKeyValueLookup(KeyLookupName.ZenlaNexAcknowledgementLastDate, DateTime.Now, 
                KeyLookupDescription.ZenlaNexAcknowledgementLastDate, 
                false);
        }
    }
}
