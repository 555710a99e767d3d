/*
 * Sends a purchase order by email as a PDF attachment. One entry point reads the recipient
 * settings from the vendor's SubmitPO electronic method, and the other takes EmailInformation from
 * the caller. Both then render the order through the PO report into a memory stream, attach it
 * under the order number and pass the message to ISendMail. The order and the settings sit in
 * fields that SendData reads, so they must be set before it runs.
 */
using System.ComponentModel.Composition;
using System.IO;
using System.Net.Mail;
using System.Net.Mime;
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.Common;
using AxisBusinessService.Interfaces.PurchaseOrderServices.Submit;
using AxisBusinessService.Model.Common;
using AxisCommonModel;
using AxisConstantLibrary;
using AxisDataService.Interfaces.VendorServices;
using AxisBusinessService.Interfaces.ReportServices;
using AxisBusinessService.Model.Report;
using System.Collections.Generic;
using Infragistics.Reports;
using Infragistics.Reports.Server;
using System;

namespace AxisBusinessService.Implementation.PurchaseOrderServices.Submit
{
    [Export(EnumElectronicMethodType.EMAIL, typeof(ISubmitPurchaseOrderByMethod))]
    [Export(typeof(ISubmitPurchaseOrderByEmailMethod))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SubmitPurchaseOrderViaEmail : BusinessServiceBase, ISubmitPurchaseOrderByMethod, ISubmitPurchaseOrderByEmailMethod
    {
        /// <summary>
        /// Set by each SubmitPurchaseOrder call before SendData reads it, together with _emailInfo.
        /// </summary>
        private PurchaseOrder _purchaseOrder;
        EmailInformation _emailInfo;

        public void SubmitPurchaseOrder(PurchaseOrder purchaseOrder)
        {
            using (this.ServiceDataAccessHandle)
            {
                InitializeData(purchaseOrder);
                
                SendData();
            }
        }

        /// <summary>
        /// Skips the vendor lookup and uses the given settings as they are.
        /// </summary>
        public void SubmitPurchaseOrder(PurchaseOrder purchaseOrder, EmailInformation emailInfo)
        {
            using (this.ServiceDataAccessHandle)
            {
                _purchaseOrder = purchaseOrder;
                _emailInfo = emailInfo;
                SendData();
            }
        }

        private void InitializeData(PurchaseOrder purchaseOrder)
        {
            _purchaseOrder = purchaseOrder;
            // The vendor's SubmitPO electronic method holds the CommunicationSettings that are
            // parsed into the recipient information.
            var electronicMethod = this.DataServiceUnitOfWork.ResolveDataService<IVendorDataService>()
                .GetVendorElectronicMethodByInterfaceType(_purchaseOrder.Vendor, InterfaceType.SubmitPO);
            _emailInfo = ElectronicMethodConnectionParser.ParseEmailSettings(electronicMethod.CommunicationSettings);
        }

        private MemoryStream GetOutgoingData()
        {
            var data = this.ServiceLocator.GetInstance<IGeneratePurchaseOrderPreviewReportData>().GenerateReportData(_purchaseOrder);
            MemoryStream _reportStream = new MemoryStream();

            var fileLocation = "/VALSAVEX.Modules.Purchasing;component/PO.igr";

            using (var exporter = ServerExporterFactory.CreateExporter(new Uri(fileLocation, UriKind.Relative)))
            {
                var dataSources = new List<DataSourceValue>();
                // The report layout loaded from the relative URI above is filled through the data
                // source named POReportLineItem with the generated line data.
                dataSources.Add(new DataSourceValue { Name = "POReportLineItem", Value = data });
                exporter.DataSources = dataSources;
                exporter.Export(_reportStream, "PDF");
            }

            return _reportStream;
        }

        private void SendData()
        {
            // The stream is disposed when this block ends, so SendEmail has to finish reading the
            // attachment before it returns.
            using (MemoryStream outgoingData = GetOutgoingData())
            {
                // Rewinding is needed because writing leaves the MemoryStream positioned after the
                // exported bytes, and the attachment reads from the current position.
                outgoingData.Position = 0;
                var emailMessage = new EmailRequest();
                emailMessage.ToAddress = this._emailInfo.ToAddress;
                emailMessage.Body =
                    string.Format("Purchase Order {0} is attached.", _purchaseOrder.PurchaseOrderNumber);
                emailMessage.Subject = string.Format("Purchase Order {0}", _purchaseOrder.PurchaseOrderNumber);
                ContentType contentType = new ContentType(MediaTypeNames.Application.Pdf);
                Attachment attachment = new Attachment(outgoingData, contentType);
                // Example: order number ABC123 gives the subject Purchase Order ABC123 and an
                // attachment named ABC123.pdf.
                attachment.ContentDisposition.FileName = _purchaseOrder.PurchaseOrderNumber + ".pdf";
                emailMessage.Attachments.Add(attachment);
                ServiceLocator.GetInstance<ISendMail>().SendEmail(emailMessage);
            }
        }

    }
}
