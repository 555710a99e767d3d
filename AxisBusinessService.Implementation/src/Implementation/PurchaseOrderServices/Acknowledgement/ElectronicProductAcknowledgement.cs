using Axis.Shared.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using AxisBusinessService.Interfaces.PurchaseOrderServices.Submit;
using AxisBusinessService.Interfaces.PurchaseOrderServices.Acknowledgement;
using AxisDataService.Interfaces.VendorServices;
using AxisBusinessService.Model.PurchaseOrderModel;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Logging;
using System.ComponentModel.Composition;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Model;
using AxisCommonModel;
using AxisDataConversion.Interfaces.OrderAcknowledgementConversion;
using OrderImporter;
using AxisConstantLibrary;

namespace AxisBusinessService.Implementation.PurchaseOrderServices.Acknowledgement
{
    /// <summary>
    /// Entry point for one vendor: picks the acknowledgement route, retrieves, converts and applies
    /// each acknowledgement, and logs failures.
    /// </summary>
    [Export(typeof(IElectronicOrderAcknowledgement))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ElectronicProductAcknowledgement : BusinessServiceBase, IElectronicOrderAcknowledgement
    {
        private ElectronicMethod _method; 

        public void ProcessAcknowledgements(int vendorId)
        {
            using (ServiceDataAccessHandle)
            {
                var vendor = DataServiceUnitOfWork.DataAccessService.GetById<Vendor>(vendorId);
                VerifyElectronicMethod(vendor);

                // A web ordering method with both a customer id and a password takes the web
                // route; anything else goes through the retrieval handler exported under its
                // method type number.
                if (_method.MethodType == (int)ElectronicMethodType.WCF)
                {
                    ProcessWCFVendorAcknowledgements(vendor);
                }
                else
                {
                    ProcessVendorAcknowledgements(vendor);
                }
            }
        }

        private void VerifyElectronicMethod(Vendor vendor)
        {
            // The web ordering method is preferred; the plain acknowledgement method is only a
            // fallback when it is missing or lacks credentials.
            _method = GetWCFElectronicMethod(vendor) ?? GetDefaultElectronicMethod(vendor); 
            if (_method == null)
            {
                throw new InvalidOperationException("Electronic Acknowledgement for vendor not supported.");    
            }
        }

        private ElectronicMethod GetDefaultElectronicMethod(Vendor vendor)
        {
            return DataServiceUnitOfWork.ResolveDataService<IVendorDataService>()
                                        .GetVendorElectronicMethodByInterfaceType(vendor, InterfaceType.POAcknowledgement);
        }

        private void ProcessVendorAcknowledgements(Vendor vendor)
        {
            // This will grab the acknowledgements from the vendor. 
            var acknowledgementHandler = ServiceLocator.GetInstance<IRetrieveAcknowledgementElectronically>(_method.MethodType.ToString());
            var acknowledgments = acknowledgementHandler.RetrieveVendorOrderAcknowledgements(vendor);

            // Updates the PO with the acknowledgement information supplied by the vendor. Reschedules the ship date of the inventory associated with that PO. 
            foreach (var ackResponse in acknowledgments)
            {
                // Each acknowledgement is processed on its own, so one failure is logged and the
                // rest still run.
                try
                {
                    // The converter and the processing service dispose their unit of work after
                    // one call, so each acknowledgement gets its own.
                    var converter = ServiceLocator.GetInstance<IOrderAcknowledgementConverter>(_method.MethodName);
                    var processAcknowledgementService = ServiceLocator.GetInstance<IProcessOrderAcknowledgement>();
                    OrderAcknowledgement acknowledgement = converter.ConvertToInternalFormat(ackResponse.AcknowledgementData, vendor);
                    processAcknowledgementService.ProcessAcknowledgement(acknowledgement);
                    var ackResponseService = acknowledgementHandler as IFTPAcknowledgementCleanUp;
                    // The file is deleted only after processing succeeds, so a failed file stays
                    // on the site and is tried again on the next run; handlers without cleanup are
                    // skipped by the null check.
                    ackResponseService?.DeleteAcknowledgementFile(ackResponse as FTPElectornicAcknowledgementHolder);
                }
                catch (Exception ex)
                {
                    LogManager.WriteLog(LoggingKey.Acknowledgement, LogSeverityEnum.Error, 
                        "Electronic Product Acknowledgement: Failed to process acknowledgement.  "
                        + "Ack: " + ackResponse.AcknowledgementData + Environment.NewLine
                        + "Message: " + ex.Message + Environment.NewLine
                        + "Inner Message: " + ex.InnerException?.Message + Environment.NewLine
                        + "Stack Trace: " + ex.StackTrace + Environment.NewLine);
                }
            }
        }

        private void ProcessWCFVendorAcknowledgements(Vendor vendor)
        {
            var acknowledgements =
                ServiceLocator.GetInstance<IRetrieveAcknowledgementElectronically>(_method.MethodType.ToString())
                               .RetrieveVendorOrderAcknowledgements(vendor);

            // The retrieval here returns batched responses; each response may carry many
            // acknowledgements or an error message instead.
            foreach (var acknowledgement in acknowledgements)
            {
                try
                {
                    if (string.IsNullOrEmpty(acknowledgement.AcknowledgementResponse.ErrorMessage))
                    {
                        foreach (Acknowledgments ack in acknowledgement.AcknowledgementResponse.Acknowledgements)
                        {
                            // The service ties an acknowledgement on our side by PO Number and uses the PO
                            // number to know how to update our Purchase Order and regenerate the allocation
                            // schedule dates.  If the acknowledgement doesn't contain a PO Number then this
                            // is a weekly acknowledgement, not one tied to a known PO.  We need to grab the
                            // zenlaNex number and use that as the PONumber (which won't be found) when
                            // processing the acknowledgement.  This will allow to continue to process the
                            // acknowledgement lines but just use them for informational purposes. 
                            if (string.IsNullOrWhiteSpace(ack.ackOrderHeader.PONumber))
                            {
                                ack.ackOrderHeader.PONumber = ack.ackOrderHeader.acsOrder.ToString();
                            }

                            // A null result means no matching order was found, so the
                            // acknowledgement is neither applied nor cleared from the web service.
                            // The converter and the processing service dispose their unit of
                            // work after one call, so each acknowledgement gets its own.
                            var converter = ServiceLocator.GetInstance<IOrderAcknowledgementConverterWCF>(_method.MethodName);
                            var processAcknowledgementService = ServiceLocator.GetInstance<IProcessOrderAcknowledgement>();
                            OrderAcknowledgement axisAck = converter.ConvertToInternalFormat(ack, vendor);

                            // If we couldn't find the order we don't want to acknowledge (removes from zenlanex as well).
                            if (axisAck != null)
                            {
                                processAcknowledgementService.ProcessAcknowledgement(axisAck);

                                // If there is an zenlanex we need to remove this acknolwedgement from zenlanex. 
                                if (ack.ackOrderHeader.acsOrder > 0)
                                {
                                    converter.AddAckToZenlaNexAcknowledgement(ack);
                                }
                            }                            
                        }
                    }
                    else
                    {
                        LogManager.WriteLog(LoggingKey.Acknowledgement, LogSeverityEnum.Error,
                            acknowledgement.AcknowledgementResponse.ErrorMessage);
                    }
                }
                catch (Exception ex)
                {
                    // A thrown error abandons the rest of this response's acknowledgements,
                    // including any not yet marked as handled.
                    LogManager.WriteLog(LoggingKey.Acknowledgement, LogSeverityEnum.Error,
                        "Electronic Product Acknowledgement: Failed to process acknowledgement.  "
                        + "Ack: " + acknowledgement.AcknowledgementData + Environment.NewLine
                        + "Message: " + ex.Message + Environment.NewLine
                        + "Inner Message: " + ex.InnerException?.Message + Environment.NewLine
                        + "Stack Trace: " + ex.StackTrace + Environment.NewLine);
                }
            }
        }

        /// <summary>
        /// Returns null when the method is missing or its settings lack a customer id or password,
        /// which sends the vendor to the default method.
        /// </summary>
        private ElectronicMethod GetWCFElectronicMethod(Vendor vendor)
        {
            var method = DataServiceUnitOfWork.ResolveDataService<IVendorDataService>()
                                                .GetVendorElectronicMethodByInterfaceType(vendor, InterfaceType.SubmitPO, 
                                                                                          ElectronicMethodType.WCF);

            // For the WCF connection if the username and password are not supplied we don't connect. 
            if (method != null)
            {
                var connectionInfo = ElectronicMethodConnectionParser.ParseAucOrderCredentials(method.CommunicationSettings);
                if (string.IsNullOrWhiteSpace(connectionInfo.CustomerId) ||
                    string.IsNullOrWhiteSpace(connectionInfo.Password))
                {
                    method = null; 
                }

                return method;
            }

            return method;
        }

    }
}
