/*
 * Validates vendor catalog items by passing each one to an IExcelValidator<CatalogItem>, which is
 * resolved and given Parameters at construction. A failed row comes back paired with its messages,
 * and a passing row gives a default pair. Exported under MEF contract "11", with one instance per
 * request, and ExportOnlyExceptions is overridden to false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBusinessService.Excel.Interface;
using AxisCommonModel;
using Microsoft.Practices.ServiceLocation;

namespace AxisBusinessService.Excel.Model
{
    [Export("11", typeof(IImportModelCollection))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class VendorCatalogImportCollection : BaseModelCollection<CatalogItem>
    {
        private IExcelValidator<CatalogItem> _validator;

        public VendorCatalogImportCollection()
        {
            _validator = ServiceLocator.Current.GetInstance<IExcelValidator<CatalogItem>>();

            // Initializes Parameters
            _validator.InitializeParameter(Parameters);

        }

        public override bool IsValid(object model, out KeyValuePair<object, Dictionary<string, int>> exceptions)
        {
            var catalogImport = model as CatalogItem;

            if (catalogImport == null)
            {
                throw new InvalidCastException(string.Format(InvalidCastExceptionMessage, "CatalogItem"));
            }

            var exceptionsByModel = new Dictionary<object, Dictionary<string, int>>()
                                        {
                                            { catalogImport, new Dictionary<string, int>() }
                                        };
            
            // model and catalogImport are the same reference, so this fetches the dictionary
            // created just above for the validator to fill.
            var isValid = _validator.Validate(catalogImport, exceptionsByModel[model]);

            exceptions = isValid ? new KeyValuePair<object, Dictionary<string, int>>() : exceptionsByModel.First();
            return isValid;
        }

        public override int StartAtRow => 2;

        public override bool ExportOnlyExceptions => false;
    }
}
