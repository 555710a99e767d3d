/*
 * Validates receiving purchase order rows and records the purchase order number of the first row
 * that has one. Each IsValid call resolves a new validator from the service locator. It returns
 * the row paired with its messages whether or not the row passed. Exported under MEF contract "6".
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using AxisBusinessService.Excel.Interface;
using AxisBusinessService.Model.InventoryManagement;
using AxisBusinessService.Model.PurchaseOrderModel;
using AxisCommonModel;
using Microsoft.Practices.ServiceLocation;

namespace AxisBusinessService.Excel.Model
{
    [Export("6", typeof(IImportModelCollection))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ReceivingPurchaseOrderImportCollection : BaseModelCollection<ReceivingPurchaseOrderImport>
    {
        /// <summary>
        /// Set from the first row with a non-empty PurchaseOrderNumber; later rows leave it
        /// unchanged.
        /// </summary>
        public string PurchaseOrderNumber { get; set; }

        public override bool IsValid(object model, out KeyValuePair<object, Dictionary<string, int>> exceptions)
        {
            
            var exceptionsByModel = new Dictionary<string, int>();
            var receivingModel = model as ReceivingPurchaseOrderImport;

            if (string.IsNullOrEmpty(PurchaseOrderNumber))
                PurchaseOrderNumber = receivingModel.PurchaseOrderNumber;

            // Resolved on every call and never given Parameters, unlike the validators in the
            // other collections.
            var validator = ServiceLocator.Current.GetInstance<IExcelValidator<ReceivingPurchaseOrderImport>>();
            var isValid = validator.Validate(receivingModel, exceptionsByModel);
            exceptions = new KeyValuePair<object, Dictionary<string, int>>(receivingModel, exceptionsByModel);
            return isValid;
        }

        public override int StartAtRow => 3;
    }
}
