/*
 * Uploads a purchase order to a vendor over FTP. The vendor's SubmitPO electronic method drives
 * each step. Its MethodName picks both the converter that turns the order into text and the upload
 * file name pattern, and its CommunicationSettings give the FTP connection, which app settings can
 * override. The file is uploaded under a temporary name and then renamed.
 */
using System.ComponentModel.Composition;
using System.Configuration;
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.PurchaseOrderServices.Submit;
using AxisCommonModel;
using AxisConstantLibrary;
using AxisDataConversion.Interfaces.PurchaseOrderConversion;
using AxisDataService.Interfaces.VendorServices;
using AxisFTPService.Interfaces;

namespace AxisBusinessService.Implementation.PurchaseOrderServices.Submit
{
    [Export(EnumElectronicMethodType.FTP, typeof(ISubmitPurchaseOrderByMethod))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SubmitPurchaseOrderViaFTP : BusinessServiceBase, ISubmitPurchaseOrderByMethod
    {
        private PurchaseOrder _purchaseOrder;
        private ElectronicMethod _electronicMethod;

        /// <summary>
        /// InitializeData sets the fields first; GetOutgoingData and SendData then read them in
        /// that order.
        /// </summary>
        void ISubmitPurchaseOrderByMethod.SubmitPurchaseOrder(PurchaseOrder purchaseOrder)
        {
            InitializeData(purchaseOrder);
            var outgoingData = GetOutgoingData();
            SendData(outgoingData);
        }

        private void InitializeData(PurchaseOrder purchaseOrder)
        {
            _purchaseOrder = purchaseOrder;
            _electronicMethod =
                DataServiceUnitOfWork.ResolveDataService<IVendorDataService>()
                    .GetVendorElectronicMethodByInterfaceType(purchaseOrder.Vendor,
                    InterfaceType.SubmitPO);
        }

        private string GetOutgoingData()
        {
            return this.ServiceLocator.GetInstance<IPurchaseOrderEntityConverter>(_electronicMethod.MethodName).ConvertToExternalFormat(_purchaseOrder);
        }

        private void SendData(string outgoingData)
        {
            FTPConnectionInformation ftpConnection =
                ElectronicMethodConnectionParser.ParseFTPCommunicationSettings(_electronicMethod.CommunicationSettings);

            // The override applies only when UseAppSettingsFTP is non-blank and parses as true; a
            // value that is not a boolean makes bool.Parse throw.
            if (!string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings.Get("UseAppSettingsFTP")))
            {
                if (bool.Parse(ConfigurationManager.AppSettings.Get("UseAppSettingsFTP")))
                {
                    ftpConnection.URL = ConfigurationManager.AppSettings.Get("FTP_URL");
                    ftpConnection.UserName = ConfigurationManager.AppSettings.Get("FTP_USERNAME");
                    ftpConnection.Password = ConfigurationManager.AppSettings.Get("FTP_PASSWORD");
                }
            }

            var ftpService = this.ServiceLocator.GetInstance<IFTPService>();
            // Method names other than the two FenveNor purchase order names throw here, after the
            // order has already been converted.
            var fileToCreate = GenerateFTPFileNameByMethodName.GeneratePOFileName(_electronicMethod.MethodName);
            // Example: abc.po is uploaded as abc.po.tmp and is renamed to abc.po only after the
            // upload call has returned.
            var fileNameForTemp = fileToCreate + ".tmp";
            ftpService.UploadASCIIFile(ftpConnection, outgoingData, fileNameForTemp);
            ftpService.RenameFile(ftpConnection, fileNameForTemp, fileToCreate);
        }
    }


}
