/*
 * Builds the FTP upload file name for purchase orders and the file match pattern for
 * acknowledgements, both chosen by electronic method name. Each method handles only the method
 * names it has a case for and throws InvalidOperationException for any other.
 */
using System;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Helpers;
using AxisBusinessService.Implementation.Helpers;
using AxisCommonModel;
using AxisExceptionTypes;

namespace AxisBusinessService.Implementation.PurchaseOrderServices.Submit
{
    /// <summary>
    /// Presently a static class to generate the file name
    /// for transmission.
    /// </summary>
    public static class GenerateFTPFileNameByMethodName
    {
        public static string GeneratePOFileName(string methodName)
        {
            string fileToCreate;
            switch (methodName)
            {
                case AxisConstantLibrary.ElectronicMethodName.FENVENOR_PURCHASEORDER_FTP:
                    // A GUID string is 36 characters with hyphens. Taking 20 characters from index
                    // 1 skips the first character and keeps any hyphens that fall in that range,
                    // then .po is appended.
                    fileToCreate = Guid.NewGuid().ToString().Substring(1, 20) + ".po";
                    break;
                case AxisConstantLibrary.ElectronicMethodName.FENVENOR_PURCHASEORDER_FTP_TEST:
                    // Test uploads use a shorter slice, 12 characters from index 1, followed by
                    // _ACUTEST.po.
                    fileToCreate = Guid.NewGuid().ToString().Substring(1, 12) + "_ACUTEST.po";
                    break;
                default:
                    throw new InvalidOperationException("Invalid methodName." + methodName);
            }
            return fileToCreate;
        }

        public static string GenerateAcknowledgementFileMatchPattern(
            string methodName, Vendor vendor)
        {
            string fileToCreate;
            if (methodName == AxisConstantLibrary.ElectronicMethodName.FENVENOR_ACKNOWLEDGEMENT_FTP)
            {
                // A null or empty CustomerNumber stops processing with BusinessServiceException,
                // because the pattern is built from it.
                if (string.IsNullOrEmpty(vendor.CustomerNumber))
                {
                    throw new BusinessServiceException(
                        "Customer number not set for vendor.  Can't process acknowledgements.");
                }
                
                var customerId = StringPaddingUtility.PadLeft(vendor.CustomerNumber, 12, '0');
                // Gives POS_ACK_ followed by the padded customer number and a wildcard, matching
                // any .txt file with that prefix.
                fileToCreate = "POS_ACK_" + customerId +
                               "*.txt";

            }
            else
            {
                throw new InvalidOperationException("Invalid methodName." + methodName);
            }
            return fileToCreate;
        }


    }
}
