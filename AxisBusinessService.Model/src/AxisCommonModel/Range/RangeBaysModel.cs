/*
 * Represents a range bay whose name is checked through IDataErrorInfo, using a duplicate flag that
 * is set from outside and consumed by the validation indexer. Setting IsDuplicate to true raises a
 * change notification for BayName, so bound views query the indexer again. The indexer then
 * reports the duplicate once and clears the flag. Error collects the messages the indexer has
 * produced.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Prism.Mvvm;
using Axis.Shared.Common.Helpers;

namespace AxisCommonModel.Range
{
    public class RangeBaysModel : BindableBase, IDataErrorInfo
    {
        private string _error;
        private bool _isDuplicate;
        private const string duplicateBayNameError = "Bay Name Cannot Be a Duplicate of an Existing Bay";
        private const string emptyBayNameError = "Bay Name Cannot Be Empty";

        [Display(AutoGenerateField = false)]
        public int? RangeBayID { get; set; }

        /// <summary>
        /// The indexer does not check MaxLength.
        /// </summary>
        [MaxLength(25)]
        [Display(Name = "Bay Name", Description = "Bay Name")]
        public string BayName { get; set; }

        [Display(AutoGenerateField = false)]
        public bool IsDuplicate
        {
            get
            {
                return _isDuplicate;
            }
            set
            {
                SetProperty(ref _isDuplicate, value);
                // Only a true value triggers BayName validation again. Setting the flag to false
                // raises a notification for IsDuplicate only.
                if (_isDuplicate)
                {
                    OnPropertyChanged(() => BayName);
                }
            }
        }

        public string this[string columnName]
        {
            get
            {
                // Starts from an empty string, so the Replace and += calls below never run on
                // null.
                Error = Error ?? string.Empty;
                if (columnName == PropertyHelper<RangeBaysModel>.GetPropertyName(model => model.BayName))
                {
                    // Removes earlier bay-name messages before checking again, so each check adds
                    // at most one of them. Any other text in Error stays in place.
                    Error = Error.Replace(RangeBaysModel.emptyBayNameError, string.Empty);
                    Error = Error.Replace(RangeBaysModel.duplicateBayNameError, string.Empty);
                    // The empty-name check runs first. IsDuplicate stays set in that case, so the
                    // duplicate message can still appear on the next BayName check.
                    if (string.IsNullOrWhiteSpace(this.BayName))
                    {
                        Error += RangeBaysModel.emptyBayNameError;
                        return RangeBaysModel.emptyBayNameError;
                    }
                    if (IsDuplicate)
                    {
                        Error += RangeBaysModel.duplicateBayNameError;
                        // Clears the flag after reporting, so the next BayName check passes unless
                        // IsDuplicate is set to true again.
                        IsDuplicate = false;
                        return RangeBaysModel.duplicateBayNameError;
                    }
                }
                return null;
            }
        }

        [Display(AutoGenerateField = false)]
        public string Error
        {
            get
            {
                return _error;
            }
            // Only the indexer writes Error, and SetProperty raises a change notification when the
            // text changes.
            private set
            {
                SetProperty(ref _error, value);
            }
        }
    }
}
