using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBusinessService.Excel.Interface;
using AxisBusinessService.Model;
using Microsoft.Practices.ServiceLocation;

namespace AxisBusinessService.Excel.Model
{
    [Export("3", typeof(IImportModelCollection))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductImportCollection : BaseModelCollection<ProductImport>
    {
        #region Private Properties

        private List<ProductImport> _productImportList;

        private IExcelValidator<ProductImport> _validator;

        /// <summary>
        /// Snapshot of the rows at first read; later Add or Remove calls are not reflected.
        /// </summary>
        private List<ProductImport> ProductImportList
        {
            get =>
                _productImportList =
                _productImportList == null ? this.ToList() : _productImportList;
        }
        #endregion

        /// <summary>
        /// The validator gets Parameters during construction, before any caller can set them on
        /// this instance.
        /// </summary>
        public ProductImportCollection()
        {
            _validator = ServiceLocator.Current.GetInstance<IExcelValidator<ProductImport>>();

            // Initializes Parameters
            _validator.InitializeParameter(Parameters);

            UPCs = new HashSet<string>();
        }

        #region Instance Methods
        /// <summary>
        /// If there is an identified problem, the record will be marked with this Dictionary
        /// It will also set the <paramref name="exceptions"/> field
        /// </summary>
        /// <param name="model">ProductImport record that you wish to check</param>
        /// <param name="exceptions">KeyValuePair model that is having ny possible errors</param>
        /// <returns>true if no exceptions are found, false if any true exceptions are thrown</returns>
        public override bool IsValid(object model, out KeyValuePair<object, Dictionary<string, int>> exceptions)
        {
            var productImport = model as ProductImport;

            if (productImport == null)
            {
                throw new InvalidCastException(string.Format(InvalidCastExceptionMessage, "ProductImport"));
            }

            var exceptionsByModel = new Dictionary<object, Dictionary<string, int>>()
                                        {
                                            { model, new Dictionary<string, int>() }
                                        };

            // First occurrence of a UPC is kept; each later row with the same UPC is flagged. A
            // null UPC is tracked too, so a second blank UPC is flagged as a duplicate.
            if (!UPCs.Add(productImport.UPC))
            {
                exceptionsByModel[model].Add("Duplicate UPC found in excel file.", -1);
            }

            // The validator counts the duplicate message already in the row's dictionary, so a
            // duplicate UPC alone fails the row.
            var isValid = _validator.Validate(productImport, exceptionsByModel[model]);

            exceptions = isValid ? new KeyValuePair<object, Dictionary<string, int>>() : exceptionsByModel.First();
            return isValid;
        }

        #endregion

        #region Instance Properties

        public HashSet<string> UPCs { get; set; }

        public bool HasAnyRecords()
        {
            return this.Any() || ExcludedRecords.Any();
        }

        /// <summary>
        /// Valid rows live in the collection itself; otherwise the row is assumed excluded and the
        /// error count drops even if it was in neither list.
        /// </summary>
        public void RemoveItem(ProductImport import)
        {
            if (this.Contains(import))
            {
                Remove(import);
                RecordsProcessSuccessful--;
                return;
            }

            ExcludedRecords.Remove(import);
            ExceptionsByType.Remove(import);
            ExceptionCount--;
        }

        #endregion

        public void AddErrorItem(KeyValuePair<object, Dictionary<string, int>> objectErrorMap)
        {
           ExcludedRecords.Add(objectErrorMap.Key);
           // Throws if the same row object is added as an error twice.
           ExceptionsByType.Add(objectErrorMap.Key, objectErrorMap.Value);
           ExceptionCount++;
        }

        public void AddNonErrorItem(ProductImport import)
        {
            RecordsProcessSuccessful++;
            Add(import);
        }

        public override int StartAtRow => 4;
    }
}
