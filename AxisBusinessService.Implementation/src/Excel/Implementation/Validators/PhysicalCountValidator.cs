/*
 * Checks one physical-count row against inventory data that each validator instance loads once.
 * InitializeParameter reads the group id from a PhysicalCountParameter, then fetches that group's
 * active product UPCs and all stock gain reasons. PerformItemValidation reads those lists, so it
 * must run after InitializeParameter. Each row is checked for an integer count, a UPC in the group
 * and, when one is given, a known stock gain reason.
 */
using AxisBusinessService.Excel.Interface;
using AxisBusinessService.Excel.Model;
using System;
using AxisDataService.Interfaces.InventoryManagement;
using System.Linq;
using System.Collections.Generic;
using AxisBusinessService.Excel.Model.Parameters;
using System.ComponentModel.Composition;

namespace AxisBusinessService.Excel.Implementation.Validators
{
    /// <summary>
    /// Performs validation for PhysicalCount model.
    /// </summary>
    /// <seealso cref="AxisBusinessService.Excel.Implementation.Validators.BaseValidator{AxisBusinessService.Excel.Model.PhysicalCount}" />
    /// <seealso cref="AxisBusinessService.Excel.Interface.IExcelValidator{AxisBusinessService.Excel.Model.PhysicalCount}" />
    [Export(typeof(IExcelValidator<PhysicalCount>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PhysicalCountValidator : BaseValidator<PhysicalCount>
    {
        private readonly IInventoryGroupProductDataService _dataService;
        private IList<string> _availableProductUpcs;
        /// <summary>
        /// Loaded once in InitializeParameter and reused for every row this instance checks.
        /// </summary>
        private IList<TALLARIO.DataLayer.StockDiscrepancyReason> _availableStockGainReasons;

        /// <summary>
        /// Initializes a new instance of the <see cref="PhysicalCountValidator"/> class.
        /// </summary>
        /// <param name="dataService">The data service.</param>
        [ImportingConstructor]
        public PhysicalCountValidator(IInventoryGroupProductDataService dataService)
        {
            _dataService = dataService;
        }

        /// <summary>
        /// Initializes the parameter.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        public override void InitializeParameter(IParameter[] parameters)
        {
            base.InitializeParameter(parameters);
            // GetParameter returns null when no PhysicalCountParameter was supplied, and GroupId
            // is read from the result next, so the array must contain one.
            var param = GetParameter<PhysicalCountParameter>();
            _availableProductUpcs = _dataService.GetActiveProductUPCsByGroupId(param.GroupId);
            _availableStockGainReasons = _dataService.GetAllStockGainReasons();
        }

        /// <summary>
        /// Performs the item validation.
        /// </summary>
        public override void PerformItemValidation()
        {
            // A blank or whitespace count is allowed; only a value that is present must convert to
            // int.
            if (!string.IsNullOrWhiteSpace(Item.MyCount))
            {
                ValidateType<int>(Item.MyCount, "My Count");
            }
            // List Contains compares exactly, so the UPC must match an active product in the group
            // in case and spacing.
            if (!_availableProductUpcs.Contains(Item.ProductUpc))
            {
                AddError("Product UPC does not exist in this group");
            }
            if (!string.IsNullOrEmpty(Item.StockLossGainReason))
            {
                ValidateStockGainReason();
            }
        }

        private void ValidateStockGainReason()
        {
            // Only reasons flagged IsProduct count, and the reason text must match exactly, case
            // included.
            if (!_availableStockGainReasons.Any(x => x.IsProduct == true && x.Reason == Item.StockLossGainReason))
            {
                AddError("Stock gain reason entered does not exist for the product");
            }
        }
    }
}
