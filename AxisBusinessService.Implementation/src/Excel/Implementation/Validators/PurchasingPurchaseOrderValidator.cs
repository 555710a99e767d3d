/*
 * Validates one purchase order import row. The UPC must resolve to a product id through the
 * product business service, and the quantity must be an int that is present and not negative.
 */
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Excel.Interface;
using AxisBusinessService.Excel.Model;
using AxisBusinessService.Excel.Model.Parameters;
using AxisBusinessService.Interfaces.ProductServices;
using AxisDataService.Interfaces.Product;
using System.ComponentModel.Composition;

namespace AxisBusinessService.Excel.Implementation.Validators
{
    /// <summary>
    /// Performs validation for PurchasingPurchaseOrderImport model.
    /// </summary>
    /// <seealso cref="AxisBusinessService.Excel.Implementation.Validators.BaseValidator{AxisBusinessService.Excel.Model.PurchasingPurchaseOrderImport}" />
    /// <seealso cref="AxisBusinessService.Excel.Interface.IExcelValidator{AxisBusinessService.Excel.Model.PurchasingPurchaseOrderImport}" />
    [Export(typeof(IExcelValidator<PurchasingPurchaseOrderImport>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PurchasingPurchaseOrderValidator : BaseValidator<PurchasingPurchaseOrderImport>
    {
        public override void PerformItemValidation()
        {
            validateUPC(Item.UPC);
            ValidateQuantity(Item.Quantity);
        }

        private void ValidateQuantity(string p)
        {
            // All three checks run and each has its own message, so one bad quantity can report
            // more than one error.
            ValidateType<int>(p, "Quantity");
            ValidateIntegerIsNonNegative(p, "Quantity");
            ValidateRequiredField(p, "Quantity");
        }

        private void validateUPC(string p)
        {
            // The service is resolved again for every row; inactive products count as found, and
            // an id of zero or less is treated as not found.
            IProductBusinessService productBusinessService = ResolveBusinessService<IProductBusinessService>();
            long productId = productBusinessService.GetActiveOrInactiveProductIdByUpc(p);

            if (productId <= 0)
            {
                AddError(string.Format("The UPC \"{0}\" does not exist in the system.", p));
            }
        }
    }
}
