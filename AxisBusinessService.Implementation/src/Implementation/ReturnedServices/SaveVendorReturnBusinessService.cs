/*
 * Saves a vendor return and all of its returned items in one data-access scope. The header is
 * created or updated first. The return's system purchase order is then created or retyped from the
 * items' vendor actions, and changes are saved. Each active or previously saved item is passed to
 * SaveReturnedItem after its serialized non-firearm items are stamped with DateOut. A final
 * SaveChanges commits the rest.
 */
using TALLARIO.DataLayer;
using Axis.Shared.Common.Enums;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.PurchaseOrderServices;
using AxisBusinessService.Interfaces.ReturnedServices;
using AxisBusinessService.Interfaces.SerialTrackServices;
using AxisBusinessService.Model;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Enums;
using VALSAVEX.Common.Infrastructure.Resources;
using System;
using System.ComponentModel.Composition;
using System.Data;
using System.Linq;
using System.Transactions;

namespace AxisBusinessService.Implementation.ReturnedServices
{
    [Export(typeof(ISaveVendorReturnBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SaveVendorReturnBusinessService : BusinessServiceBase, ISaveVendorReturnBusinessService
    {
        public void SaveVendorReturn(VendorReturnModel vendorReturnModel)
        {
            using (ServiceDataAccessHandle)
            {
                //Insert return document
                var vendorReturn = CreateOrUpdateVendorReturn(vendorReturnModel);

                SetPurchaseOrder(vendorReturnModel, vendorReturn);

                // This save lets a new header's VendorReturnID be read before it is passed to
                // SaveReturnedItem below.
                SaveChanges();

                DateTime dateOut = DateTime.Now;
                var returnedItemService = ResolveBusinessService<IReturnedItemBusinessService>();
                // New lines that are already inactive are skipped. Saved lines are passed on even
                // when inactive, so that SaveReturnedItem deletes them.
                foreach (var returnedItemModel in vendorReturnModel.ReturnedItems.Where(x => x.Active || x.Id > 0))
                {
                    // Every serialized item on an active line in this save is given the same DateOut timestamp.
                    if (returnedItemModel.Active)
                    foreach (var item in returnedItemModel.ReturnedSerializedNonFirearms)
                    {
                        UpdateSerialTrack(item.Id, dateOut);
                    }

                    returnedItemService.SaveReturnedItem(returnedItemModel, vendorReturn.VendorReturnID);
                }

                SaveChanges();
            }
        }

        private void UpdateSerialTrack(long serialTrackId, DateTime dateOut)
        {
            var serialTrack = DataServiceUnitOfWork.DataAccessService.GetById<SerialTrack>(serialTrackId);
            serialTrack.DateOut = dateOut;
            HelperFunctions.UpdateCommonFields(serialTrack);
        }

        /// <summary>
        /// An update copies only RMANumber and VendorId onto the stored header. A new header takes
        /// everything else from the model, with ReturnDate set to now.
        /// </summary>
        private VendorReturn CreateOrUpdateVendorReturn(VendorReturnModel vendorReturnModel)
        {
            VendorReturn vendorReturn=null;
            if (vendorReturnModel.IsUpdate)
            {
                vendorReturn = DataServiceUnitOfWork.DataAccessService.GetById<VendorReturn>(vendorReturnModel.Id);
                vendorReturn.RMANumber = vendorReturnModel.RMANumber;
                vendorReturn.VendorID = vendorReturnModel.VendorId;
            }
            else
            {
                vendorReturn = VendorReturn.ConvertFromModel(vendorReturnModel);
                vendorReturn.ReturnDate = DateTime.Now;
                DataServiceUnitOfWork.DataAccessService.Add(vendorReturn);
              
            }
            HelperFunctions.SetCommonFields(vendorReturn, vendorReturnModel.Id > 0);

            return vendorReturn;
        }

        private void SetPurchaseOrder(VendorReturnModel vendorReturnModel, VendorReturn vendorReturn)
        {
            // AwaitingCredit stands for "no system PO needed". Any active CreditMemo item wins;
            // otherwise any active AwaitingCredit or Invoice item gives DoNotPay. Example: actions
            // [Invoice, CreditMemo] give CreditMemo. Only WriteOff items give AwaitingCredit,
            // which leaves an existing system PO unchanged.
            var purchaseOrderType = PurchaseOrderType.AwaitingCredit;
            if (vendorReturnModel.ReturnedItems.Any(ri => ri.Active && ri.VendorAction == VendorAction.CreditMemo))
            {
                purchaseOrderType = PurchaseOrderType.CreditMemo;
            }
            else if (vendorReturnModel.ReturnedItems.Any(ri => ri.Active && (ri.VendorAction == VendorAction.AwaitingCredit || ri.VendorAction == VendorAction.Invoice)))
            {
                purchaseOrderType = PurchaseOrderType.DoNotPay;
            }

            if (purchaseOrderType != PurchaseOrderType.AwaitingCredit)
            {
                // Is it a new PO then create a new one
                if (vendorReturn.ReturnsSystemPo == null)
                {
                    var purchaseOrderModel = new AxisBusinessService.Model.PurchaseOrderModel.CreatePurchaseOrderRequest();
                    purchaseOrderModel.VendorID = vendorReturn.VendorID;
                    purchaseOrderModel.PurchaseOrderNumber = GetPurchaseOrderNumber(vendorReturn);
                    purchaseOrderModel.PurchaseOrderType = (short)purchaseOrderType;
                    var purchaseOrder = ResolveBusinessService<IPurchaseOrderBusinessService>().CreatePurchaseOrder(purchaseOrderModel);
                    vendorReturn.ReturnsSystemPo = DataServiceUnitOfWork.DataAccessService.GetById<PurchaseOrder>(purchaseOrder.PurchaseOrderID);
                    // The first call ran before ReturnsSystemPo was set and so always used
                    // "Return: "; recomputing now gives a CreditMemo PO the "Credit Memo: "
                    // prefix.
                    vendorReturn.ReturnsSystemPo.PurchaseOrderNumber = GetPurchaseOrderNumber(vendorReturn);
                }
                // Update the type if need be
                else if (vendorReturn.ReturnsSystemPo.POType != (short)purchaseOrderType)
                {
                    vendorReturn.ReturnsSystemPo.POType = (short)purchaseOrderType;
                    vendorReturn.ReturnsSystemPo.PurchaseOrderNumber = GetPurchaseOrderNumber(vendorReturn);
                }
            }
        }

        /// <summary>
        /// The prefix follows the current system PO type, and no PO counts as not CreditMemo. The
        /// result is cut to 30 characters: "Credit Memo: " leaves 17 for the RMA number, "Return: "
        /// leaves 22.
        /// </summary>
        private string GetPurchaseOrderNumber(VendorReturn vendorReturn)
        {
            string simpleNumber = (vendorReturn.ReturnsSystemPo?.POType == (short)PurchaseOrderType.CreditMemo ? "Credit Memo: " : "Return: ") + vendorReturn.RMANumber;
            return new string(simpleNumber.Take(30).ToArray());
        }
    }
}
