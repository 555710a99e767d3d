using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.VendorServices;
using System.Linq;
using VALSAVEX.Common.Infrastructure.Resources;
using System;
using AxisDataService.Interfaces.VendorServices;
using TALLARIO.DataLayer;
using System.ComponentModel.Composition;
using AxisBusinessService.Model.Vendor;

namespace AxisBusinessService.Implementation.VendorServices
{
    /// <summary>
    /// This class is used to add update newly created vendors into database
    /// It uses the models received from the Bulk Operation which is passed
    /// from above layer
    /// AddUpdateVendor is the public access function
    /// </summary>
    [Export(typeof(IAddUpdateVendorService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AddUpdateVendorService : BusinessServiceBase, IAddUpdateVendorService
    {
        //Local variables
        private Vendor _vendor;
        private Address _addr;
        private Phone _phone;
        private VendorXAddress _vxa;
        private VendorXPhone _vxp;
        private Email _email;
        private VendorXEmail _vxe;
        private VendorImportModel _model;
        private bool _isNewVendor;
        private bool _isBulkOperation;

        private int _companyID;
        private int _storeID;

        /// <summary>
        /// Vendor Data service
        /// </summary>
        private IVendorDataService _vendorDataService;
        private IVendorDataService VendorDataService
        {
            get { return _vendorDataService ?? (_vendorDataService = ResolveDataService<IVendorDataService>()); }
        }

        /// <summary>
        /// This is the public access method to add update vendors.
        /// This method is used in the Bulk Operation import vendors module
        /// It set the company and store Ids and then
        /// calls the AddUpdateVendor function
        /// </summary>
        /// <param name="model">Vendor model</param>
        /// <param name="isBulkOperation">bulk operation or not.</param>
        public void AddUpdateVendor(VendorImportModel model, bool isBulkOperation)
        {
            // Company and store are read once per call and stamped on every link row this import
            // creates.
            _companyID = ApplicationSettingsHelper.GetCompanyId();
            _storeID = ApplicationSettingsHelper.GetStoreId();
            _model = model;
            _isBulkOperation = isBulkOperation;
            // The data access handle is disposed once the lookup, inserts and final save are done.
            using (ServiceDataAccessHandle)
            {
                InitializeVendorName();
                // This final save runs after the per-entity saves and covers whatever is still
                // pending in the unit of work.
                SaveChanges();
            }
        }

        /// <summary>
        /// Method to check is vendor is existing or new vendor
        /// It calls the GetVendorByVendorName to get vendor object
        /// and if null, it is a new vendor
        /// </summary>
        private void InitializeVendorName()
        {
            // The vendor is matched by name alone; a name already on file means no new records are
            // added.
            _vendor = VendorDataService.GetVendorByVendorName(_model.VendorName, true);

            if (_vendor != null)
            {
                // _isNewVendor is still false here, so SetValuesfromModel changes nothing on an
                // existing vendor; only new vendors get their values written.
                SetValuesfromModel();
            }
            else
            {
                // Set before AddNewVendor because SetValuesfromModel only builds entities while
                // this flag is true.
                _isNewVendor = true;
                _vendor = AddNewVendor();
            }
            
        }
        
        /// <summary>        
        /// This function adds new Vendor into database
        /// using the vendor model received from the bulk operation
        /// </summary>
        private Vendor AddNewVendor()
        {
            // _isNewVendor must already be true before this call, or the entity and its address,
            // phone and e-mail rows are never built.
            SetValuesfromModel();
            // Each entity is already saved inside SetValuesfromModel; this save is a second pass
            // over the same unit of work.
            SaveChanges();

            return _vendor;
        }

        /// <summary>
        /// This function adds new vendor using the vendor object
        /// and vendor x address objects to associate the address with the new vendor
        /// </summary>
        private void SetValuesfromModel()
        {
            // Setting the values from model to entity
            // for new vendors
            if (_isNewVendor)
            {
                #region New Vendor Entity

                // This replaces the null that GetVendorByVendorName returned, so _vendor always
                // points at the entity that will be saved.
                _vendor = new TALLARIO.DataLayer.Vendor();
                _vendor.VendorName = _model.VendorName;
                // Code fields fall back to an empty string when the model leaves them null; the
                // FTP, licence and note fields are copied as given, null included.
                _vendor.VendorCode = _model.VendorCode ?? string.Empty;
                _vendor.ParentVendorCode = _model.ParentVendorCode ?? string.Empty;
                _vendor.WarehouseCode = _model.WarehouseCode ?? string.Empty;
                _vendor.FTPAddress = _model.FTPAddress;
                _vendor.FTPUserID = _model.FTPUserID;
                _vendor.FTPPassword = _model.FTPPassword;
                _vendor.DunnBradstreetNumber = _model.DunBradstreetNumber;
                _vendor.FFL = _model.FFLNumber;
                //Added date check because datetime inherits from struct
                //Null is not possible.
                if (string.IsNullOrWhiteSpace(_model.VendorExpirationDate))
                {                    
                    _vendor.FFLExpirationDate = null;
                }
                else
                {                    
                    // Convert.ToDateTime parses with the current culture and throws a
                    // FormatException on text it can't read, which ends the import for this row.
                    _vendor.FFLExpirationDate = Convert.ToDateTime(_model.VendorExpirationDate);
                }
                _vendor.VendorTerms = _model.VendorTerms;
                _vendor.VendorNotes = _model.VendorNotes;
                _vendor.BackOrders = _model.BackOrders;
                _vendor.LeadTimeDays = _model.LeadTimeDays;
                _vendor.IsTransferAgent = _model.IsTransferAgent;
                _vendor.IsManufacturer = _model.IsManufacturer;
                _vendor.CustomerNumber = _model.CustomerNumber;
                _vendor.ShippingBreakMin = _model.ShippingBreakMin;

                // Every imported vendor starts active, whatever the spreadsheet says.
                _vendor.Active = true;

                HelperFunctions.SetCommonFields(_vendor);
                DataServiceUnitOfWork.DataAccessService.Add<TALLARIO.DataLayer.Vendor>(_vendor);
                // Saving here makes the database assign VendorID, which the address, phone and
                // e-mail link rows below read.
                SaveChanges();

                #endregion

                #region Address Entity

                //The new vendor doesn't have issues because the
                //Model allows an empty vendoraddress space                
                if (_model.Address1 != string.Empty)
                {
                    _addr = new TALLARIO.DataLayer.Address();
                    _vxa = new TALLARIO.DataLayer.VendorXAddress();

                    _addr.Address1 = _model.Address1;
                    _addr.Address2 = _model.Address2;
                    _addr.AddressType = _model.AddressType;
                    _addr.AddressCountry = _model.Country;
                    _addr.AddressCity = _model.City;
                    _addr.AddressState = _model.State;
                    _addr.AddressZip = _model.Zip;
                    // Each imported address, phone and e-mail is marked preferred, since it is the
                    // only one created for the vendor.
                    _addr.AddressPreferred = true;

                    HelperFunctions.SetCommonFields(_addr);
                    DataServiceUnitOfWork.DataAccessService.Add<TALLARIO.DataLayer.Address>(_addr);
                    // The address is saved on its own first so AddressID is set before the link
                    // row copies it.
                    SaveChanges();

                    // Link rows tie the vendor to the company and store read at the start of
                    // AddUpdateVendor.
                    _vxa.StoreID = _storeID;
                    _vxa.CompanyID = _companyID;
                    _vxa.AddressID = _addr.AddressID;
                    _vxa.VendorID = _vendor.VendorID;

                    DataServiceUnitOfWork.DataAccessService.Add<TALLARIO.DataLayer.VendorXAddress>(_vxa);
                    SaveChanges();
                }

                #endregion

                #region Phone Entity
                // As with the address, only an exact empty string skips the phone; null still
                // creates a row.
                if (_model.Phone != string.Empty)
                {
                    _phone = new TALLARIO.DataLayer.Phone();
                    _vxp = new TALLARIO.DataLayer.VendorXPhone();

                    _phone.PhoneNumber = _model.Phone;
                    _phone.PhoneType = _model.PhoneType;
                    _phone.PhonePreferred = true;

                    HelperFunctions.SetCommonFields(_phone);
                    DataServiceUnitOfWork.DataAccessService.Add<TALLARIO.DataLayer.Phone>(_phone);
                    // Saved before the link row so PhoneID is assigned.
                    SaveChanges();

                    _vxp.StoreID = _storeID;
                    _vxp.CompanyID = _companyID;
                    _vxp.VendorID = _vendor.VendorID;
                    _vxp.PhoneID = _phone.PhoneID;

                    DataServiceUnitOfWork.DataAccessService.Add<TALLARIO.DataLayer.VendorXPhone>(_vxp);
                    SaveChanges();
                }
                #endregion

                #region Email Entity
                // As with the address, only an exact empty string skips the e-mail; null still
                // creates a row.
                if (_model.EmailAddress != string.Empty)
                {
                    _email = new TALLARIO.DataLayer.Email();
                    _vxe = new TALLARIO.DataLayer.VendorXEmail();

                    _email.EmailType = _model.EmailType;
                    _email.EmailAddr = _model.EmailAddress;
                    _email.EmailPreferred = true;

                    HelperFunctions.SetCommonFields(_email);
                    DataServiceUnitOfWork.DataAccessService.Add<TALLARIO.DataLayer.Email>(_email);
                    // Saved before the link row so EmailID is assigned.
                    SaveChanges();

                    _vxe.CompanyID = _companyID;
                    _vxe.StoreID = _storeID;
                    _vxe.VendorID = _vendor.VendorID;
                    _vxe.EmailID = _email.EmailID;

                    DataServiceUnitOfWork.DataAccessService.Add<TALLARIO.DataLayer.VendorXEmail>(_vxe);
                    SaveChanges();
                }
                #endregion
            }
        }

    }
}
