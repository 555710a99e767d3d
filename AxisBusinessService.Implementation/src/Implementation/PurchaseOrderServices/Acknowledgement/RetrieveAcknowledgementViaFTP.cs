/*
 * Collects acknowledgement files from a vendor's FTP site. InitializeData loads the vendor's
 * POAcknowledgement electronic method, parses its FTP settings and turns the file mask built from
 * the method name and vendor into an anchored regex. Next the remote file list is read. Each file
 * whose name matches is downloaded and stored with its name. DeleteAcknowledgementFile reuses the
 * connection details from the last retrieval, so it works only on the same instance after
 * RetrieveVendorOrderAcknowledgements has run.
 */
using Axis.Shared.Common;
using Axis.Shared.Common.Logging;
using AldaRio.Model;
using AxisBusinessService.Interfaces.PurchaseOrderServices.Acknowledgement;
using AxisBusinessService.Model.PurchaseOrderModel;
using AxisCommonModel;
using AxisDataService.Interfaces.VendorServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TALLARIO.DataLayer;
using AldaRio.Interfaces;
using AxisConstantLibrary;
using AxisBaseBusinessService.Implementation;
using System.ComponentModel.Composition;
using AxisBaseBusinessService.Interfaces;
using AxisFTPService.Interfaces;

namespace AxisBusinessService.Implementation.PurchaseOrderServices.Acknowledgement
{
    /// <summary>
    /// Service get all allocated allocations from zenlanex
    /// </summary>    
    [Export(EnumElectronicMethodType.FTP, typeof(IRetrieveAcknowledgementElectronically))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class RetrieveAcknowledgementViaFTP : BusinessServiceBase, IRetrieveAcknowledgementElectronically, IFTPAcknowledgementCleanUp
    {
        /// <summary>
        /// These fields are set by InitializeData on each retrieval and read by the later steps and
        /// by DeleteAcknowledgementFile.
        /// </summary>
        private Vendor _vendor;
        private ElectronicMethod _electronicMethod;
        private FTPConnectionInformation _connectionInfo;
        private IList<FTPFileInformation> _fileInformationList;
        private IFTPService _ftpService;
        
        CompanyStore _companyStore;
        IList<ElectronicAcknowledgementHolder> _acknowledgements;
        Regex _fileMatchRegEx; 

        public IList<ElectronicAcknowledgementHolder> RetrieveVendorOrderAcknowledgements(Vendor vendor)
        {
            using (ServiceDataAccessHandle)
            {
                // The connection and regex must exist before listing, and the list before
                // downloading.
                InitializeData(vendor);
                RetrieveFileListFromFTP();
                GetAcknowledgements();

                return _acknowledgements;
            }
        }

        public void DeleteAcknowledgementFile(FTPElectornicAcknowledgementHolder acknowledgement)
        {
            // The holder supplies only the file name; the server comes from the connection info
            // stored by the last retrieval.
            _ftpService.DeleteFile(_connectionInfo, acknowledgement.FileName);
        }

        private void RetrieveFileListFromFTP()
        {
            _fileInformationList = _ftpService.GetFileInformationList(_connectionInfo);
        }

        private void InitializeData(Vendor vendor)
        {
            // A fresh list on each call, so files from an earlier retrieval are not returned
            // again.
            _acknowledgements = new List<ElectronicAcknowledgementHolder>();

            _vendor = vendor;
            _electronicMethod = DataServiceUnitOfWork.ResolveDataService<IVendorDataService>()
                                                        .GetVendorElectronicMethodByInterfaceType(_vendor, InterfaceType.POAcknowledgement);
            _connectionInfo = ElectronicMethodConnectionParser.ParseFTPCommunicationSettings(_electronicMethod.CommunicationSettings);
            _ftpService = ServiceLocator.GetInstance<IFTPService>();

            _companyStore = DataServiceUnitOfWork.DataAccessService.GetById<CompanyStore>(ApplicationSettingsHelper.GetStoreId()); 
            
            // The mask may contain the wildcards "*" and "?", which the next statement converts.
            string matchPattern = AxisBusinessService.Implementation.PurchaseOrderServices.Submit.GenerateFTPFileNameByMethodName
                                                                .GenerateAcknowledgementFileMatchPattern(
                _electronicMethod.MethodName, _vendor);

            // Turns a wildcard file mask into a regex: dots become literal, "*" any run and "?"
            // one character, so "ACK*.txt" becomes "^ACK.*[.]txt$". It is anchored, so the mask
            // must match the whole file name.
            _fileMatchRegEx = new Regex(
                "^" + matchPattern.Replace(".", "[.]").Replace("*", ".*").Replace("?", ".") + "$",
                RegexOptions.Compiled);

        }

        private void GetAcknowledgements()
        {
            foreach (FTPFileInformation info in _fileInformationList)
            {
                // Files whose names do not match stay on the server untouched.
                if (FitsPattern(info.FileName))
                {
                    DownloadAcknowledgement(info.FileName);
                }
            }
        }

        private void DownloadAcknowledgement(string fileName)
        {
            // The whole file content is kept as one string in AcknowledgementData, and its name is
            // kept so it can be deleted once processed.
            string acknowledgement = _ftpService.DownloadFile(_connectionInfo, fileName);
            var ack = new FTPElectornicAcknowledgementHolder();
            ack.AcknowledgementData = acknowledgement; 
            ack.FileName = fileName;

            _acknowledgements.Add(ack);
        }

        private bool FitsPattern(string sFileName)
        {
            return _fileMatchRegEx.IsMatch(sFileName);
        }

    }
}
