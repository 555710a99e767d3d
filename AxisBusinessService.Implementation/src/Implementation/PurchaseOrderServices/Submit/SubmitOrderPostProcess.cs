/*
 * Records that a purchase order was or was not sent and applies the follow-up changes.
 * ProcessPOAsSubmitted loads the order, stamps it for the submission method, and marks the linked
 * special order details as ordered for each active detail with a positive quantity. It then saves,
 * has each active detail's product update its quantity on order, and saves again.
 * ProcessPOAsNotSubmitted changes only orders sent by WCF, storing a negated stage. Both open
 * ServiceDataAccessHandle and keep the loaded order in a field that the private methods read.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Interfaces.PurchaseOrderServices.Submit;
using VALSAVEX.Common.Infrastructure.Resources;
using AxisConstantLibrary;
using AxisDataService.Interfaces.SpecialOrder;
using AxisCommonModel;
using AxisExceptionTypes;

namespace AxisBusinessService.Implementation.PurchaseOrderServices.Submit
{
    /// <summary>
    /// Contains post process actions done when PurchaseOrder is submitted.
    /// </summary>
    [Export(typeof(ISubmitPOPostProcess))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SubmitOrderPostProcess : BusinessServiceBase, ISubmitPOPostProcess
    {
        /// <summary>
        /// Loaded by ID at the start of each public call; nothing else assigns it.
        /// </summary>
        private PurchaseOrder _purchaseOrder;
        private IProductBusinessService ProductBusinessService { get; set; }

        /// <summary>
        /// MEF supplies the product service through this constructor when the part is composed.
        /// </summary>
        [ImportingConstructor]
        public SubmitOrderPostProcess(IProductBusinessService productBusinessService)
        {
            ProductBusinessService = productBusinessService;
        }

        public void ProcessPOAsSubmitted(long purchaseOrderID, ElectronicMethodType submissionMethodType)
        {
            using (ServiceDataAccessHandle)
            {
                _purchaseOrder = this.DataServiceUnitOfWork.DataAccessService.GetById<PurchaseOrder>(purchaseOrderID);

                MarkPurchaseOrderAsSent(submissionMethodType);
                ApplyPurchaseOrderUpdates();
                // The first Save persists the sent stamp and special order flags before
                // UpdateQuantityOnOrder runs; the second Save persists whatever that update
                // changes.
                DataServiceUnitOfWork.Save();
                // The DbContext is cast with as, so a context of any other type reaches
                // UpdateQuantityOnOrder as null.
                UpdateQuantityOnOrder(this.DataServiceUnitOfWork.DataAccessService.DbContext as TALLARIOEntities);
                DataServiceUnitOfWork.Save();
            }
        }

        public void ProcessPOAsNotSubmitted(long purchaseOrderID, ElectronicMethodType submissionMethodType)
        {
            using (ServiceDataAccessHandle)
            {
                _purchaseOrder = this.DataServiceUnitOfWork.DataAccessService.GetById<PurchaseOrder>(purchaseOrderID);

                MarkPurchaseOrderAsNotSent(submissionMethodType);
                // For any method other than WCF, MarkPurchaseOrderAsNotSent changes nothing, so
                // this Save writes nothing new from this method.
                DataServiceUnitOfWork.Save();
            }
        }

        private void ApplyPurchaseOrderUpdates()
        {
            // Inactive details are skipped here and in UpdateQuantityOnOrder alike.
            var activeOrderDetails = _purchaseOrder.PurchaseOrderDetails.Where(x => x.Active);
            foreach (var poDetail in activeOrderDetails)
            {
                ApplyUpdateByPurchaseOrderDetail(poDetail);
            }
        }

        private void ApplyUpdateByPurchaseOrderDetail(PurchaseOrderDetail poDetail)
        {
            // Details with zero or negative QtyOrdered leave their special order details
            // untouched.
            if (poDetail.QtyOrdered > 0)
            {
                UpdateSpecialOrderFlag(poDetail);
            }


        }

        private void UpdateQuantityOnOrder(TALLARIOEntities context)
        {
            var activeOrderDetails = _purchaseOrder.PurchaseOrderDetails.Where(x => x.Active);
            // Unlike the special order step, this runs for every active detail whatever its
            // quantity.
            foreach (var orderDetail in activeOrderDetails)
            {
                orderDetail.Product.UpdateQuantityOnOrder(context);
            }
        }

        private void UpdateSpecialOrderFlag(PurchaseOrderDetail pod)
        {
            var specialOrderDetail =
               this.DataServiceUnitOfWork.ResolveDataService<ISpecialOrderDataService>().
                    GetSpecialOrderDetailByPurchaseOrderDetail(pod);
            // Every special order detail linked to this purchase order detail is stamped by
            // UpdateCommonFields and marked Ordered; when none are found, nothing changes.
            foreach (var sod in specialOrderDetail)
            {
                HelperFunctions.UpdateCommonFields(sod);
                sod.Ordered = true;
            }
        }

        private void MarkPurchaseOrderAsSent(ElectronicMethodType methodType)
        {
            switch (methodType)
            {
                // FTP, EDIWEB and the Gearfire API record only OtherTrx, EMAIL records only
                // Emailed, and both online-ordering methods also set ZenlaNexStage. Any other
                // method throws, so each new method needs its own case here.
                case ElectronicMethodType.FTP:
                case ElectronicMethodType.GearfireApi:
                    // Mark purchase order as placed electronically
                    _purchaseOrder.OtherTrx = DateTime.Now;
                    break;
                case ElectronicMethodType.WCF:

                    _purchaseOrder.ZenlaNexStage = (short)AxisBusinessService.Model.Enums.EnumZenlaNexStage.POSubmitted;
                    // Only WCF (ZenlaNex) copies the order number as the distributor-side number.
                    // ZENLANEXEMAIL leaves it unchanged.
                    _purchaseOrder.ZenlaNexPurchaseOrderNumber = _purchaseOrder.PurchaseOrderNumber;
                    _purchaseOrder.OtherTrx = DateTime.Now;
                    break;
                case ElectronicMethodType.ZENLANEXEMAIL:

                    _purchaseOrder.ZenlaNexStage = (short)AxisBusinessService.Model.Enums.EnumZenlaNexStage.POSubmitted;
                    _purchaseOrder.OtherTrx = DateTime.Now;
                    break;
                case ElectronicMethodType.EDIWEB:
                    _purchaseOrder.OtherTrx = DateTime.Now;
                    break;
                case ElectronicMethodType.EMAIL:

                    _purchaseOrder.Emailed = DateTime.Now;
                    break;
                default:
                    throw new InvalidOperationException("Mark Purchase order as sent not defined for method " + methodType);
            }
        }

        private void MarkPurchaseOrderAsNotSent(ElectronicMethodType methodType)
        {
            switch (methodType)
            {
                case ElectronicMethodType.WCF:
                    // Stores POSubmitted negated, so the stage keeps its magnitude and its sign
                    // marks the order as not sent. Every other method falls through without a
                    // change.
                    _purchaseOrder.ZenlaNexStage = (short)((short)AxisBusinessService.Model.Enums.EnumZenlaNexStage.POSubmitted * -1);
                    break;
            }
        }
    }
}
