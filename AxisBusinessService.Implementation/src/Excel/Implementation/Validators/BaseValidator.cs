/*
 * Provides the shared machinery for checking one imported spreadsheet row model at a time. A
 * caller passes Validate a model and a dictionary, and Validate stores both and then calls the
 * subclass's PerformItemValidation, which runs the protected Validate helpers against Item. When a
 * helper finds a problem, it builds a message through a virtual Build method and records it with
 * AddError. The message is the dictionary key and its display order is the value, -1 when none is
 * given. Parameters stored by InitializeParameter are what GetParameter searches, so they must be
 * set before a subclass reads them.
 */
using AxisBusinessService.Excel.Interface;
using AxisBaseBusinessService.Implementation;
using Axis.Shared.Common.Helpers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace AxisBusinessService.Excel.Implementation.Validators
{
    public abstract class BaseValidator<TModel> : BusinessServiceBase,
                             IExcelValidator<TModel>
    {
        /// <summary>
        /// Set by Validate just before PerformItemValidation runs, and holds the row currently
        /// being checked.
        /// </summary>
        protected TModel Item { get; private set; }

        /// <summary>
        /// Refers to the caller's dictionary rather than a copy, so each AddError is seen by the
        /// caller; keys are message texts and values are display orders.
        /// </summary>
        private Dictionary<string, int> _exceptionsMessages;

        /// <summary>
        /// Null until InitializeParameter runs; GetParameter then returns the default value for any
        /// type.
        /// </summary>
        private IParameter[] _parameters;

        public T GetParameter<T>()
        {
            if (_parameters == null)
                return default(T);

            // Matches on the exact runtime type, so an instance of a subclass of T is not found;
            // the first match wins.
            var param = _parameters.FirstOrDefault(x => x.GetType() == typeof(T));
            if (param == null)
                return default(T);

            return (T) param;
        }

        protected void ValidateCollectionContains(string columnName, string value, IEnumerable<string> collection,int displayOrder)
        {
            // A null value stays null and cannot equal any entry, so it yields the error;
            // otherwise both sides are lower-cased and trimmed, so " Home " matches "home".
            string searchValue = null;
            if (value != null)
                searchValue = value.ToLower().Trim();

            if (!collection.Any(c => c.ToLower().Trim()
                                       .Equals(searchValue)))
               AddError(BuildCollectionContainsError(columnName, collection), displayOrder);
        }

        protected void ValidateBooleanString(string columnName, string value)
        {
            // Comparison is exact and case-sensitive, so "y", " Y" and null all add the error.
            if (value != "Y" && value != "N")
                AddError(BuildValidateBooleanStringError(columnName));
        }

        protected void ValidateFieldLength(string columnName, string value, int maxLength)
        {
            if (!IsValidLength(value, maxLength))
                AddError(BuildMaxLengthErrorMessage(columnName, maxLength));
        }

        protected void ValidateFieldLength(string columnName, string value, int maxLength, int displayOrder)
        {
            if (!IsValidLength(value, maxLength))
                AddError(BuildMaxLengthErrorMessage(columnName, maxLength), displayOrder);
        }

        protected void ValidateRequiredField(string value, string columnName)
        {
            if (string.IsNullOrEmpty(value))
                AddError(BuildRequiredFieldErrorMessage(columnName));
        }

        protected void ValidateRequiredField(string value, string columnName, int displayOrder)
        {
            if (string.IsNullOrEmpty(value))
                AddError(BuildRequiredFieldErrorMessage(columnName), displayOrder);
        }

        protected void ValidateCurrency(string value, string columnName, int displayOrder)
        {
            decimal decResult;
            // Together with the en-us culture these styles accept text such as " $1,234.50 " or
            // "12.5-"; parentheses and exponents are not allowed, and a null value fails to parse
            // and is reported.
            var styles = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
                         NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign |
                         NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands |
                         NumberStyles.AllowCurrencySymbol;
            if (!decimal.TryParse(value, styles, CultureInfo.GetCultureInfo("en-us"), out decResult))
                AddError(BuildInvalidDataErrorMessage(columnName), displayOrder);
        }

        protected void ValidateType<TValidType>(string value, string columnName, int displayOrder = -1)
        {
            try
            {
                // Only whether the conversion succeeds matters; the result is discarded and any
                // exception becomes an invalid-data error.
                GenericsHelper.ConvertTo<TValidType>(value);
            }
            catch (Exception)
            {
                AddError(BuildInvalidDataErrorMessage(columnName), displayOrder);
            }
        }

        protected void ValidateIntegerIsNonNegative(string value, string columnName)
        {
            int intResult;
            // Text that does not parse is skipped here, so callers pair this with ValidateType to
            // report non-numeric values.
            if (int.TryParse(value, out intResult))
                if (intResult < 0)
                    AddError(BuildNegativeValueErrorMessage(columnName));
        }

        protected void ValidateDecimalIsNonNegative(string value, string columnName, int displayOrder = -1)
        {
            decimal decResult;
            // Uses the current culture and the default number style; null or unparseable text adds
            // nothing.
            if (decimal.TryParse(value, out decResult))
                if (decResult < 0)
                    AddError(BuildNegativeValueErrorMessage(columnName), displayOrder);
        }

        protected void AddError(string message, int displayOrder = -1)
        {
            // Dictionary.Add throws ArgumentException when the same message text is already a key,
            // so each distinct message can be recorded only once per dictionary.
            _exceptionsMessages.Add(message, displayOrder);
        }

        protected bool IsValidLength(string value, int maxLength)
        {
            // Null counts as valid, which leaves empty fields to ValidateRequiredField; for
            // example "ABCDE" fails with maxLength 4 and passes with 5.
            return value == null || value.Length <= maxLength;
        }

        /// <summary>
        /// Each Build method only returns text, so a subclass can override one to change the
        /// wording without changing when the error fires.
        /// </summary>
        protected virtual string BuildRequiredFieldErrorMessage(string fieldName)
        {
            return "Required Field " + fieldName + " missing data.";
        }

        protected virtual string BuildInvalidDataErrorMessage(string fieldName)
        {
            return "Field " + fieldName + " contains invalid data.";
        }

        protected virtual string BuildNegativeValueErrorMessage(string fieldName)
        {
            return "Field " + fieldName + " contains a negative value.";
        }

        protected virtual string BuildMaxLengthErrorMessage(string fieldName, int validLength)
        {
            return "Max length for " + fieldName + " is " + validLength;
        }


        protected virtual string BuildValidateBooleanStringError(string fieldName)
        {
            return "Valid values for " + fieldName + " are Y or N.";
        }

        protected virtual string BuildCollectionContainsError(string fieldName, IEnumerable<string> collection)
        {
            // Example: "AUTO ORDER" with { "Y", "N" } gives "Valid values for AUTO ORDER are Y,
            // N.".
            return "Valid values for " + fieldName + " are " + String.Join(", ", collection) + ".";
        }

        #region IExcelValidator

        public bool Validate(TModel model, Dictionary<string, int> exceptionsMessages)
        {
            _exceptionsMessages = exceptionsMessages;
            Item = model;
            PerformItemValidation();
            // Counts every entry, so a dictionary that already held messages makes this return
            // false even when this row added none.
            return _exceptionsMessages.Count == 0;
        }

        public virtual void InitializeParameter(IParameter[] parameters)
        {
            // Overrides call this first so that GetParameter sees the new array.
            _parameters = parameters;
        }

        public abstract void PerformItemValidation();

        #endregion IExcelValidator
    }
}
