/*
 * Validates physical count rows by passing each one to an IExcelValidator<PhysicalCount> taken
 * from the service locator. The validator is resolved and given Parameters in ImplementValidators
 * rather than in the constructor, so that call must come before IsValid. Exported under MEF
 * contract "0", with one instance per request.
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
    [Export("0", typeof(IImportModelCollection))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PhysicalCountCollection : BaseModelCollection<PhysicalCount>
    {
        private IExcelValidator<PhysicalCount> _validator;

        public override int StartAtRow => 2;

        public override void ImplementValidators()
        {
            // Resolved here, so the validator receives Parameters as they stand when
            // ImplementValidators runs.
            _validator = ServiceLocator.Current.GetInstance<IExcelValidator<PhysicalCount>>();
            _validator.InitializeParameter(Parameters);
        }

        public override bool IsValid(object model, out KeyValuePair<object, Dictionary<string, int>> exceptions)
        {
            var physicalCount = model as PhysicalCount;

            if (physicalCount == null)
            {
                throw new InvalidCastException(string.Format(InvalidCastExceptionMessage, "PhysicalCount"));
            }

            var exceptionsByModel = new Dictionary<object, Dictionary<string, int>>()
                                        {
                                            { physicalCount, new Dictionary<string, int>() }
                                        };
            // Indexing with model works because model is the same reference as physicalCount, the
            // dictionary's key. The validator fills that row's messages.
            var isValid = _validator.Validate(physicalCount, exceptionsByModel[model]);
            // An invalid row returns the row with its messages; a valid row returns a default pair
            // with a null key and a null value.
            exceptions = isValid ? new KeyValuePair<object, Dictionary<string, int>>() : exceptionsByModel.First();
            return isValid;
        }
    }
}
