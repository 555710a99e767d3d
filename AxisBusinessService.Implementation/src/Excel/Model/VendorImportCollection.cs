/*
 * Validates vendor import rows through an IExcelValidator<VendorImport> that is resolved and given
 * Parameters in the constructor. Passing rows are kept in the collection itself and counted in
 * RecordsProcessSuccessful. Failing rows go to ExcludedRecords, with their messages in
 * ExceptionsByType and their count in ExceptionCount. AddNonErrorItem, AddErrorItem and RemoveItem
 * each change a list and its counter together. Exported under MEF contract "8", with a new
 * instance per request.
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
    [Export("8", typeof(IImportModelCollection))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class VendorImportCollection : BaseModelCollection<VendorImport>
    {
        #region Private Properties

        private List<VendorImport> _vendorImportList;

        private IExcelValidator<VendorImport> _validator;

        /// <summary>
        /// Copies the collection with ToList on the first read and returns that same copy
        /// afterwards, so rows added later are not in it.
        /// </summary>
        private List<VendorImport> VendorImportList
        {
            get =>
                _vendorImportList =
                _vendorImportList == null ? this.ToList() : _vendorImportList;
        }
        #endregion

        public VendorImportCollection()
        {
            // Because it is resolved in the constructor, the validator receives Parameters as they
            // are at construction.
            _validator = ServiceLocator.Current.GetInstance<IExcelValidator<VendorImport>>();

            // Initializes Parameters
            _validator.InitializeParameter(Parameters);
        }

        #region Instance Methods
        /// <summary>
        /// If there is an identified problem, the record will be marked with this Dictionary
        /// It will also set the <paramref name="exceptions"/> field
        /// </summary>
        /// <param name="model">VendorImport record that you wish to check</param>
        /// <param name="exceptions">KeyValuePair model that is having ny possible errors</param>
        /// <returns>true if no exceptions are found, false if any true exceptions are thrown</returns>
        public override bool IsValid(object model, out KeyValuePair<object, Dictionary<string, int>> exceptions)
        {
            var newVendorImport = model as VendorImport;

            if (newVendorImport == null)
            {
                throw new InvalidCastException(string.Format(InvalidCastExceptionMessage, "VendorImport"));
            }

            // Keyed by the row so that First() returns the row with the messages the validator
            // writes.
            var exceptionsByModel = new Dictionary<object, Dictionary<string, int>>()
                                        {
                                            { newVendorImport, new Dictionary<string, int>() }
                                        };
            
            var isValid = _validator.Validate(newVendorImport, exceptionsByModel[model]);

            // A valid row yields a default pair with a null key, so only failing rows produce a
            // pair that suits AddErrorItem.
            exceptions = isValid ? new KeyValuePair<object, Dictionary<string, int>>() : exceptionsByModel.First();
            return isValid;
        }

        #endregion

        #region Instance Properties

        /// <summary>
        /// True when any row was read, whether it passed or was excluded.
        /// </summary>
        public bool HasAnyRecords()
        {
            return this.Any() || ExcludedRecords.Any();
        }

        /// <summary>
        /// A row held in the collection is removed and subtracted from RecordsProcessSuccessful.
        /// Any other row is treated as excluded: it is removed from ExcludedRecords and
        /// ExceptionsByType, and ExceptionCount drops by one.
        /// </summary>
        public void RemoveItem(VendorImport import)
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

        /// <summary>
        /// Takes the pair produced by a failing IsValid call. The row goes to ExcludedRecords, and
        /// its messages go into ExceptionsByType under the same row.
        /// </summary>
        public void AddErrorItem(KeyValuePair<object, Dictionary<string, int>> objectErrorMap)
        {
            ExcludedRecords.Add(objectErrorMap.Key);
            ExceptionsByType.Add(objectErrorMap.Key, objectErrorMap.Value);
            ExceptionCount++;
        }

        /// <summary>
        /// Counterpart of AddErrorItem for rows that passed validation.
        /// </summary>
        public void AddNonErrorItem(VendorImport import)
        {
            RecordsProcessSuccessful++;
            Add(import);
        }

        public override int StartAtRow => 3;
    }
}
