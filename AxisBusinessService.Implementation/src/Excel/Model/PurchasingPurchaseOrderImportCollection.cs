/*
 * Validates purchasing purchase order rows by passing each one to an IExcelValidator taken from
 * the service locator, which fills a per-row message dictionary. Exported under MEF contract "9";
 * NonShared gives each request its own instance and its own validator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBusinessService.Excel.Interface;
using AxisBusinessService.Model;
using Microsoft.Practices.ServiceLocation;

namespace AxisBusinessService.Excel.Model
{
    [Export("9", typeof(IImportModelCollection))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PurchasingPurchaseOrderImportCollection : BaseModelCollection<PurchasingPurchaseOrderImport>
    {
        private IExcelValidator<PurchasingPurchaseOrderImport> _validator;

        /// <summary>
        /// The validator receives Parameters at construction, before any row is validated.
        /// </summary>
        public PurchasingPurchaseOrderImportCollection()
        {
            _validator = ServiceLocator.Current.GetInstance<IExcelValidator<PurchasingPurchaseOrderImport>>();
            _validator.InitializeParameter(Parameters);
        }

        public override int StartAtRow => 3;

        public override bool IsValid(object model, out KeyValuePair<object, Dictionary<string, int>> exceptions)
        {
            var purchaseOrder = model as PurchasingPurchaseOrderImport;
            if (purchaseOrder == null)
                throw new InvalidCastException(string.Format(InvalidCastExceptionMessage, "PhysicalCount"));

            // Keyed by the row so that First() pairs the row with the messages the validator adds.
            var exceptionsByModel = new Dictionary<object, Dictionary<string, int>>()
                                        {
                                            { model, new Dictionary<string, int>() }
                                        };
            var isValid = _validator.Validate(purchaseOrder, exceptionsByModel[model]);
            // On success exceptions is a default pair; on failure it holds the row and its
            // messages.
            exceptions = isValid ? new KeyValuePair<object, Dictionary<string, int>>() : exceptionsByModel.First();
            return isValid;
        }
    }
}
