/*
 * Submits one purchase order to its vendor. The order is loaded and the "Axis Test" order number
 * is rejected. Vendors for which IsVendorGearfire is true go through SubmitGearfireOrder, which
 * writes the response back to the order and saves it. For other vendors a required-field check
 * runs first, and a failure deletes the order. Then an electronic method is chosen into _method: a
 * WCF method with non-empty credentials if there is one, otherwise the general SubmitPO lookup.
 * The order is submitted through a service resolved by the method type, and ISubmitPOPostProcess
 * marks it submitted or not submitted.
 */
using System.ComponentModel.Composition;
using TALLARIO.DataLayer;
using Axis.WPF.Common;
using AldaRio.Interfaces;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.PurchaseOrderServices.Submit;
using AxisBusinessService.Model.GearfireApi;
using AxisCommonModel;
using AxisConstantLibrary;
using AxisDataService.Interfaces.Product;
using AxisDataService.Interfaces.VendorServices;
using AxisExceptionTypes;
using LinqKit;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AxisBusinessService.Implementation.PurchaseOrderServices.Submit
{
    [Export(typeof(ISubmitPurchaseOrderElectronically))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SubmitPurchaseOrderElectronically : BusinessServiceBase, ISubmitPurchaseOrderElectronically
    {
        /// <summary>
        /// Per-instance state, set by SetElectronicMethodWCF or SetElectronicMethod and read right
        /// after to choose the submitter.
        /// </summary>
        private ElectronicMethod _method = null;

        void ISubmitPurchaseOrderElectronically.SubmitPurchaseOrder(long purchaseOrderId)
        {
            using (ServiceDataAccessHandle)
            {
                var purchaseOrder = DataServiceUnitOfWork.DataAccessService.GetById<PurchaseOrder>(purchaseOrderId);

                // don't submit test pos to vendor
                if (purchaseOrder.PurchaseOrderNumber.Equals("Axis Test"))
                {
                    throw new BusinessServiceException(Purchasing.AxisTestCannotSubmit);
                }

                var vendor = DataServiceUnitOfWork.ResolveDataService<IVendorDataService>();
                // Resolves the vendor data service, not a vendor, and asks whether the order's
                // vendor takes the Gearfire branch.
                if (!vendor.IsVendorGearfire(purchaseOrder.VendorID))
                {
                    var checkFunctionSuccess = true;
                    try
                    {
                        PerformRequiredFieldCheck(purchaseOrder);
                    }
                    catch (BusinessServiceException bse)
                    {
                        // The order is deleted before the rethrow, and the new exception carries
                        // only the message of the original.
                        DataServiceUnitOfWork.DataAccessService.DeleteById<PurchaseOrder>(purchaseOrderId);
                        throw new BusinessServiceException(bse.Message);
                    }
                    if (checkFunctionSuccess)
                    {
                        // try to determine if a wcf interface exists for this vendor
                        // if so, use it in preference over any other method
                        var tryNextMethod = SetElectronicMethodWCF(purchaseOrder);
                        if (!tryNextMethod)
                        {
                            SetElectronicMethod(purchaseOrder);
                        }

                        // MethodType holds the integer value of the enum, so it is compared with a
                        // cast.
                        if (_method.MethodType == (int) ElectronicMethodType.WCF)
                        {
                            var submitPO =
                                ServiceLocator.GetInstance<ISubmitPurchaseOrderViaZenlaNex>(_method.MethodType.ToString());
                            var submitResponse = submitPO.SubmitPurchaseOrder(purchaseOrder);
                            var postProcess = ServiceLocator.GetInstance<ISubmitPOPostProcess>();

                            // Success depends only on ErrorMessage being null, empty or
                            // whitespace.
                            if (String.IsNullOrWhiteSpace(submitResponse.ErrorMessage))
                            {
                                postProcess.ProcessPOAsSubmitted(purchaseOrderId, (ElectronicMethodType)_method.MethodType);
                            }
                            else
                            {
                                // The order is marked not submitted before the exception reaches
                                // the caller.
                                postProcess.ProcessPOAsNotSubmitted(purchaseOrderId, (ElectronicMethodType)_method.MethodType);
                                throw new InvalidOperationException(submitResponse.ErrorMessage);
                            }
                        }
                        else
                        {
                            var submitPO =
                                ServiceLocator.GetInstance<ISubmitPurchaseOrderByMethod>(_method.MethodType.ToString());
                            // No response is checked here, and an exception from the submitter
                            // propagates before the post-process runs.
                            submitPO.SubmitPurchaseOrder(purchaseOrder);

                            var postProcess = ServiceLocator.GetInstance<ISubmitPOPostProcess>();
                            postProcess.ProcessPOAsSubmitted(purchaseOrderId, (ElectronicMethodType)_method.MethodType);
                        }
                    }
                }
                else
                {
                        SubmitGearfireOrder(purchaseOrderId, purchaseOrder);
                }
            }
        }

        /// <summary>
        /// Every failure, including the Error status, leaves as an InvalidOperationException
        /// carrying only the original message.
        /// </summary>
        private void SubmitGearfireOrder(long purchaseOrderId, PurchaseOrder purchaseOrder)
        {
            try
            {
                var submitPO = ServiceLocator.GetInstance<ISubmitPurchaseOrderViaGearfire>();
                var postProcess = ServiceLocator.GetInstance<ISubmitPOPostProcess>();
                var submitResponse = submitPO.SubmitPurchaseOrder(purchaseOrder);
                switch (submitResponse.SubmitStatus)
                {
                    case GearfireSubmitStatusEnum.SubmitStatus.Error:
                        throw new Exception(submitResponse.Message);
                    case GearfireSubmitStatusEnum.SubmitStatus.Success:
                        // The response is applied and saved before ProcessPOAsSubmitted runs.
                        AdjustGearfirePurchaseOrder(submitResponse, purchaseOrder);
                        DataServiceUnitOfWork.Save();
                        postProcess.ProcessPOAsSubmitted(purchaseOrderId, AxisConstantLibrary.ElectronicMethodType.GearfireApi);
                        break;
                    default:
                        // This path never sets _method: the order went through the Gearfire API.
                        postProcess.ProcessPOAsNotSubmitted(purchaseOrderId, ElectronicMethodType.GearfireApi);
                        // Statuses other than Error and Success mark the order not submitted.
                        // Error throws before any post-processing.
                        throw new ArgumentOutOfRangeException();
                }
            }
            catch (Exception e)
            {
                throw new InvalidOperationException(e.Message);
            }
        }

        private void AdjustGearfirePurchaseOrder(GearfireSubmitOrderParseResponse submitResponse, PurchaseOrder purchaseOrder)
        {
            purchaseOrder.VendorOrderNo = submitResponse.OrderNumber.ToString();
            // OrderId is stored twice: as text in ZenlaNexPurchaseOrderNumber and as
            // GearfireRecordId.
            purchaseOrder.ZenlaNexPurchaseOrderNumber = submitResponse.OrderId.ToString();
            purchaseOrder.GearfireRecordId = submitResponse.OrderId;
            // Changes the tracked order, and the Save in SubmitGearfireOrder persists it.
            RemoveInvalidProducts(submitResponse.InvalidProducts, purchaseOrder);
        }

        /// <summary>
        /// Maps each returned product_id to a product through the vendor cross reference, then
        /// deactivates its detail line when qty_fulfilled is 0, or sets both QtyAcknowledged and
        /// QtyOrdered to qty_fulfilled.
        /// </summary>
        private void AdjustGearfireProducts(IEnumerable<GearfireProductStatus> submitResponseProducts, PurchaseOrder purchaseOrder)
        {
            var productVendorService = DataServiceUnitOfWork.ResolveDataService<IProductVendorDataService>();
            foreach (var product in submitResponseProducts)
            {
                var xref = productVendorService.GetProductVendorCrossReference(product.product_id.ToString(), purchaseOrder.VendorID);
                if (xref != null)
                {
                    // Only the first active line for the product is changed, even if there are
                    // several.
                    var detail = purchaseOrder.PurchaseOrderDetails.FirstOrDefault(pod => pod.Active && pod.ProductID == xref.ProductID);
                    if (detail != null)
                    {
                        if (product.qty_fulfilled == 0)
                        {
                            detail.Active = false;
                        }
                        else
                        {
                            detail.QtyAcknowledged = product.qty_fulfilled;
                            detail.QtyOrdered = product.qty_fulfilled;
                        }
                    }
                }
            }
        }

        private void RemoveInvalidProducts(IEnumerable<int> submitResponseInvalidProducts, PurchaseOrder purchaseOrder)
        {
            var productVendorService = DataServiceUnitOfWork.ResolveDataService<IProductVendorDataService>();
            foreach (var product in submitResponseInvalidProducts)
            {
                // Invalid IDs are matched through their text form, and IDs with no cross reference
                // are ignored.
                var xref = productVendorService.GetProductVendorCrossReference(product.ToString(), purchaseOrder.VendorID);
                if (xref != null)
                {
                    // Every active line for the matched product is deactivated, not only the
                    // first.
                    purchaseOrder.PurchaseOrderDetails.Where(
                        pod => pod.Active && pod.ProductID == xref.ProductID).ForEach(x => x.Active = false);
                }
            }
        }

        /// <summary>
        /// Perform is ready logic and display error message if pre-requisites are not met.
        /// </summary>
        /// <param name="purchaseOrder"></param>
        private void PerformRequiredFieldCheck(PurchaseOrder purchaseOrder)
        {
            // Only vendors whose name starts with "fenvenor", in any case, require a customer
            // number.
            if (purchaseOrder.Vendor.VendorName.ToLower().StartsWith(VendorName.FENVENOR_COMPARE_NAME) && String.IsNullOrEmpty(purchaseOrder.Vendor.CustomerNumber))
            {
                // The caller deletes the purchase order when this throws.
                throw new BusinessServiceException(Purchasing.VendorCustomerNumberRequired);
            }
        }

        /// <summary>
        /// Get elctronic Method for the purchase order.
        /// </summary>
        private void SetElectronicMethod(PurchaseOrder purchaseOrder)
        {
            // This lookup has no method type filter, so the type it returns decides which submit
            // branch runs.
            _method = DataServiceUnitOfWork.ResolveDataService<IVendorDataService>()
                .GetVendorElectronicMethodByInterfaceType(purchaseOrder.Vendor, InterfaceType.SubmitPO);
            if (_method == null)
            {
                throw new InvalidOperationException("Electronic Submission of PO for vendor not supported.");
            }
        }

        /// <summary>
        /// Test whether or not an WCF service is configured for vendor.
        /// </summary>
        /// <param name="purchaseOrder"></param>
        private bool SetElectronicMethodWCF(PurchaseOrder purchaseOrder)
        {
            _method = DataServiceUnitOfWork.ResolveDataService<IVendorDataService>()
                .GetVendorElectronicMethodByInterfaceType(purchaseOrder.Vendor,
                                                          InterfaceType.SubmitPO,
                                                          ElectronicMethodType.WCF);

            if (_method == null)
            {
                return false;
            }

            // Both UserId and Password must be non-empty. For example, a blank Password returns
            // false, even though _method already holds the WCF method at that point.
            var model = ElectronicMethodConnectionParser.ParseWCFCommunicationSettings(_method.CommunicationSettings);
            var passwordEmpty = String.IsNullOrEmpty(model.Password);
            var userIdEmpty = String.IsNullOrEmpty(model.UserId);

            return !passwordEmpty && !userIdEmpty;
        }
    }
}
