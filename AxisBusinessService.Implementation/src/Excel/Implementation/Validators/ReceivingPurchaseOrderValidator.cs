/*
 * Validates one receiving import row. The UPC must be present, at most 18 characters and known to
 * the system, the quantity must be present and an int, and an optional unit cost must fit in 15
 * characters and convert to decimal. InitializeParameter loads the known UPCs into ExistingUpcs in
 * lower case, and PerformItemValidation calls it itself before any check runs.
 */
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Excel.Interface;
using AxisBusinessService.Excel.Model;
using AxisBusinessService.Interfaces;
using AxisBusinessService.Interfaces.ProductServices;
using AxisDataService.Interfaces.Product;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace AxisBusinessService.Excel.Implementation.Validators
{
    /// <summary>
    /// Performs validation for ReceivingPurchaseOrderImport model.
    /// </summary>
    /// <seealso cref="AxisBusinessService.Excel.Implementation.Validators.BaseValidator{AxisBusinessService.Excel.Model.ReceivingPurchaseOrderImport}" />
    /// <seealso cref="AxisBusinessService.Excel.Interface.IExcelValidator{AxisBusinessService.Excel.Model.ReceivingPurchaseOrderImport}" />
    [Export(typeof(IExcelValidator<ReceivingPurchaseOrderImport>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ReceivingPurchaseOrderValidator : BaseValidator<ReceivingPurchaseOrderImport>
    {
        public List<string> ExistingUpcs { get; set; }

        public override void InitializeParameter(IParameter[] parameters)
        {
            base.InitializeParameter(parameters);
            // The handle is disposed when the block ends, after the whole UPC list has been
            // copied.
            using (ServiceDataAccessHandle)
            {
                ExistingUpcs = new List<string>();
                // Lower-casing both here and in ValidateUpcExists makes the match ignore case, so
                // "abc12" finds a stored "ABC12".
                ResolveBusinessService<IProductBusinessService>().GetAllUpcs().ForEach(upc => ExistingUpcs.Add(upc.ToLower()));
            }
        }

        public override void PerformItemValidation()
        {
            // Passing null reloads the UPC list for every row and replaces any stored parameters
            // with null.
            InitializeParameter(null);

            ValidateUpc();
            ValidateQuantity();
            ValidateUnitCost();
        }

        private void ValidateUnitCost()
        {
            // An empty cost is allowed, but a cost of only spaces still goes to both checks.
            if (!string.IsNullOrEmpty(Item.UnitCost))
            {
                ValidateFieldLength("UnitCost", Item.UnitCost, 15);
                ValidateType<decimal>(Item.UnitCost, "UnitCost");
            }
        }

        private void ValidateUpc()
        {
            ValidateRequiredField(Item.Upc, "UPC");
            ValidateFieldLength("UPC", Item.Upc, 18);
            ValidateUpcExists();
        }

        private void ValidateUpcExists()
        {
            // A null UPC is left to the required-field check.
            if (Item.Upc != null)
            {
                if (!ExistingUpcs.Contains(Item.Upc.ToLower()))
                {
                    AddError(string.Format("UPC \"{0}\" does not exist in the system", Item.Upc));
                }
            }
        }

        private void ValidateQuantity()
        {
            ValidateRequiredField(Item.Quantity, "Quantity");
            ValidateType<int>(Item.Quantity, "Quantity");
        }
    }
}
