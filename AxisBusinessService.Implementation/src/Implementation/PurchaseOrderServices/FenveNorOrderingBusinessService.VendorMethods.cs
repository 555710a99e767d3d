using System;
using AxisBusinessService.Model.Common;
using AxisConstantLibrary;
using AxisDataService.Interfaces.VendorServices;
using TALLARIO.DataLayer;
using AldaRio.Implementation;
using AldaRio.Interfaces;
using AxisBusinessService.Implementation.VendorServices;
using AxisBusinessService.Interfaces.Common;
using AxisBusinessService.Model.DataModels;
using Microsoft.Practices.ServiceLocation;
using AxisBusinessService.Implementation.Translators;


namespace AxisBusinessService.Implementation.PurchaseOrderServices
{
    /// <summary>
    /// Manages vendor related methods for FenveNor Ordering
    /// </summary>
    public partial class FenveNorOrderingBusinessService
    {
        /// <summary>
        /// Gets a pre-existing FenveNor Ordering Electronic Method by interface type.
        /// If not found, sets up a new one and returns it.
        /// </summary>
        public ElectronicMethodModel GetFenveNorOrderingElectronicMethod()
        {
            //Get the vendor model for the current vendor.
            VendorModel validVendor = GetValidFenveNorVendor();

            // With no valid vendor model, no electronic method is looked up or created.
            if (validVendor == null)
            {
                return null;
            }

            //Get the electronic method for this vendor
            GetVendorElectronicMethodByInterfaceType();

            //We're here because nothing was found.
            if (_electronicMethod == null)
            {
                //create a electronic method record
                CreateFenveNorOrderingRecord();
            }
            //Return the electronic method
            return _electronicMethod;
        }

        /// <summary>
        /// Gets a vendor electronic method by interface type
        /// </summary>
        private void GetVendorElectronicMethodByInterfaceType()
        {
            // Only a method matching both the web site interface type and the FenveNor WCF method
            // type counts as found.
            ElectronicMethod electronicMethodQueryResults = this.DataServiceUnitOfWork.ResolveDataService<IVendorDataService>().GetVendorElectronicMethodByInterfaceType(_vendor, InterfaceType.AxisWebSite, ElectronicMethodType.WCF);
            // On no match _electronicMethod keeps its previous value, so callers test it for null
            // afterwards.
            if (electronicMethodQueryResults != null)
            {
                _electronicMethod = ElectronicMethodTranslator.ToModel(electronicMethodQueryResults);
            }
        }

        /// <summary>
        /// Gets the FenveNor vendor as a vendor model
        /// </summary>
        /// <returns>Vendor</returns>
        public VendorModel GetValidFenveNorVendor()
        {
            return _vendor.ToVendorModel();
        }
        /// <summary>
        /// Saves the Electronic Method's Communication Settings.
        /// </summary>
        /// <param name="model"></param>
        public long SaveFenveNorOrderingElectronicMethodCommunicationSettings(ElectronicMethodModel model)
        {
            // Disposing the handle at the end of the block scopes the fetch and save to one data
            // access session.
            using (ServiceDataAccessHandle)
            {
                // The model must carry the ID of an existing record; only CommunicationSettings is
                // copied across.
                ElectronicMethod electronicMethod = DataServiceUnitOfWork.DataAccessService.GetById<ElectronicMethod>(model.ElectronicMethodID);
                electronicMethod.CommunicationSettings = model.CommunicationSettings;
                SaveChanges();
                return electronicMethod.ElectronicMethodID;
            }
        }

        public void UpdateVendorCustomerNumber(VendorModel vendor)
        {
            var ven = VendorTranslator.ToEntity(vendor);
            // The ID and customer number are set again after translation so the update targets
            // this vendor with the new number.
            ven.VendorID = vendor.VendorId;
            ven.CustomerNumber = vendor.CustomerNumber;
            // Only the CustomerNumber column is written; other vendor fields in the entity are not
            // persisted.
            DataServiceUnitOfWork.DataAccessService.Update(ven, x => x.CustomerNumber);
        }

        /// <summary>
        /// Test Connection to Zenlanex.
        /// </summary>
        /// <param name="credentials"></param>
        /// <returns></returns>
        public ICarrierResponse TestZenlaNexCommunications(IZenlaNexCredentials credentials)
        {
            // A connection test asks for carrier codes; the response reports whether the
            // credentials worked.
            IZenlaNexService service = new ZenlaNexService();
            return service.GetCarrierCodes(credentials);
        }


        /// <summary>
        /// Creates a ElectronicMethod Record
        /// </summary>
        private void CreateFenveNorOrderingRecord()
        {
            // New records start in test mode with empty credentials, to be filled in through the
            // communication settings.
            WCFElectronicMethodSetupRequest request = new WCFElectronicMethodSetupRequest()
            {
                InterfaceType = (int) InterfaceType.AxisWebSite,
                MethodName = ElectronicMethodName.FENVENOR_PURCHASEORDER_WCF,
                MethodType = (int)ElectronicMethodType.WCF,
                VendorId = _vendor.VendorID,
                Test = true,
                Login = "",
                Password = ""
            };
            // The setup handler is resolved by the method type number as a string, so its
            // registration must use that same key.
            ServiceLocator.GetInstance<ISetupElectronicMethod>(Convert.ToString((int)ElectronicMethodType.WCF))
                          .SetupVendorElectronicMethod(request);
            // Reloads the record just created so _electronicMethod holds the saved row rather than
            // the request.
            GetVendorElectronicMethodByInterfaceType();
        }
    }
}
