/*
 * Runs electronic ASN processing for one vendor. ProcessASNs loads the vendor, and
 * VerifyElectronicMethod stores its WCF SubmitPO electronic method in _method, throwing when there
 * is none or when the parsed credentials lack a CustomerId or Password. ProcessWCFVendorASNs then
 * reads _method to find a retriever, which returns ASN holders. Each ASN whose PONumber is not
 * blank is converted and passed to IProcessOrderASN. Verification must run before processing,
 * because processing reads _method without checking it.
 */
using System;
using System.ComponentModel.Composition;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Logging;
using AldaRio.Interfaces;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.PurchaseOrderServices.ASN;
using AxisConstantLibrary;
using AxisDataConversion.Interfaces.OrderASNConversion;
using AxisDataService.Interfaces.VendorServices;
using AxisExceptionTypes;

namespace AxisBusinessService.Implementation.PurchaseOrderServices.ASN
{
    /// <summary>
    /// With the NonShared policy each import gets its own instance, so _method is not shared
    /// between callers.
    /// </summary>
    [Export(typeof(IElectronicOrderASN))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ElectronicOrderASN : BusinessServiceBase, IElectronicOrderASN
    {
        /// <summary>
        /// Set by VerifyElectronicMethod and read by ProcessWCFVendorASNs; it stays null until
        /// verification has run.
        /// </summary>
        private ElectronicMethod _method = null;

        public void ProcessASNs(int vendorId)
        {
            using (ServiceDataAccessHandle)
            {
                var vendor = DataServiceUnitOfWork.DataAccessService.GetById<Vendor>(vendorId);
                // Throws before anything is retrieved, so a vendor without a usable method gets no
                // retrieval and no logging.
                VerifyElectronicMethod(vendor);

                ProcessWCFVendorASNs(vendor);
            }
        }

        private void VerifyElectronicMethod(Vendor vendor)
        {
            _method = GetWCFElectronicMethod(vendor);
            if (_method == null)
            {
                throw new InvalidOperationException("Electronic ASN for vendor not supported.");
            }
        }

        private void ProcessWCFVendorASNs(Vendor vendor)
        {
            // The retriever is found by the integer method type turned into text, which matches
            // the string contract name an IRetrieveASNElectronically implementation is exported
            // under.
            var asns = ServiceLocator.GetInstance<IRetrieveASNElectronically>(_method.MethodType.ToString())
                .RetrieveVendorOrderASNs(vendor);

            foreach (var elec  in asns)
            {
                // The try sits inside the loop, so a failure in one holder is logged and the
                // remaining holders are still processed.
                try
                {
                    if (elec.ASNResponse?.asn != null)
                    {
                        // Create AxisOrderASN always - backorders and short does not have a quantity shipped
                        foreach (var asn in elec.ASNResponse.asn)
                        {
                            // RetrieveASNViaWCF blanks PONumber for orders that are no longer
                            // open, so those ASNs are skipped here.
                            if (!String.IsNullOrWhiteSpace(asn.ASNHeader.PONumber))
                            {
                                // The converter is chosen by method name, while the retriever is
                                // chosen by method type. The converter and the ASN processing
                                // dispose their unit of work after one call, so each ASN gets its
                                // own.
                                var converter = ServiceLocator.GetInstance<IOrderASNConverterWCF>(_method.MethodName);
                                var processASN = ServiceLocator.GetInstance<IProcessOrderASN>();
                                var axisOrderASN = converter.ConvertToInternalFormat(asn, vendor);
                                processASN.ProcessASN(axisOrderASN, vendor);
                            }
                        }
                    }

                    // Logged even when asn is null, so a response that carries only an error still
                    // records its message.
                    if (elec.ASNResponse != null)
                        LogManager.WriteLog(LogSeverityEnum.Information, elec.ASNResponse.LogMessage);
                }
                catch (Exception e)
                {
                    // The exception is only logged and not rethrown, so ProcessASNs returns
                    // normally even when every ASN failed.
                    LogManager.WriteLog(LoggingKey.DataProcessException, LogSeverityEnum.Error,
                        "Process ASNs: Failed to process ASN:" + Environment.NewLine +
                        "Message: " + e.Message + Environment.NewLine +
                        "Inner Message: " + e.InnerException?.Message + Environment.NewLine +
                        "Stack Trace: " + e.StackTrace + Environment.NewLine);
                }
            }
        }

        /// <summary>
        /// If this is an ZenlaNex this function verifies necessary authentication is setup.
        /// </summary>
        /// <param name="vendor"></param>
        /// <returns></returns>
        private ElectronicMethod GetWCFElectronicMethod(Vendor vendor)
        {
            var method = DataServiceUnitOfWork.ResolveDataService<IVendorDataService>()
                .GetVendorElectronicMethodByInterfaceType(vendor,
                    InterfaceType.SubmitPO,
                    ElectronicMethodType.WCF);

            if (method != null)
            {
                // A method whose parsed credentials lack a CustomerId or Password is treated as
                // missing, and VerifyElectronicMethod then throws.
                var credentials = ElectronicMethodConnectionParser.ParseAucOrderCredentials(method.CommunicationSettings);

                if (String.IsNullOrWhiteSpace(credentials.CustomerId) || String.IsNullOrWhiteSpace(credentials.Password))
                {
                    method = null;
                }
                return method;
            }
            return method;
        }
    }
}
