/*
 * Records one auditor note about a 4473 field and checks that the field name, its current contents
 * and the auditor's name are filled in. The IDataErrorInfo indexer sends those three property
 * names to ValidateNotEmpty, which goes through FormatError. Each check also rewrites the shared
 * Error string, so Error holds the latest outcome of each check instead of being recomputed when
 * read.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Axis.Shared.Common.Helpers;
using Prism.Mvvm;

namespace AxisBusinessService.Model.Firearms
{
    public class E4473ReviewModel : BindableBase, IDataErrorInfo
    {
        [Display(Name = "4473 Field", Description = "4473 Field Under Review")]
        public string E4473Field { get; set; }

        [Display(Name = "Current", Description = "Current Contents of the Field Under Review")]
        public string FieldContents { get; set; }

        [Display(Name = "Auditor's Name", Description = "Name of Reviewing Auditor")]
        public string AuditorName { get; set; }

        [Display(Name = "Notes", Description = "Note Regarding the Field Under Review")]
        public string Notes { get; set; }

        [Display(AutoGenerateField = false)]
        public long E4473ReviewId { get; set; }

        [Display(AutoGenerateField = false)]
        public long E4473Id { get; set; }

        public string this[string columnName]
        {
            get
            {
                // Property names come from PropertyHelper expressions rather than literals; Notes
                // and the id properties fall through and never report an error.
                if (columnName == PropertyHelper<E4473ReviewModel>.GetPropertyName(model => model.E4473Field))
                    return ValidateNotEmpty(E4473Field, "4473 Field");
                if (columnName == PropertyHelper<E4473ReviewModel>.GetPropertyName(model => model.FieldContents))
                    return ValidateNotEmpty(FieldContents, "Current");
                if (columnName == PropertyHelper<E4473ReviewModel>.GetPropertyName(model => model.AuditorName))
                    return ValidateNotEmpty(AuditorName, "Auditor's Name");

                return null;
            }
        }

        private string ValidateNotEmpty(string value, string propertyLabel)
        {
            var invalidMessage = $"{propertyLabel} cannot be empty";
            return FormatError(!string.IsNullOrWhiteSpace(value), invalidMessage);
        }

        /// <summary>
        /// Removes every earlier copy of this message from Error and appends it once when the value
        /// is invalid, so repeated checks do not duplicate it. Messages are joined with no
        /// separator. Example: an empty AuditorName leaves "Auditor's Name cannot be empty" in
        /// Error until a later check finds the name filled.
        /// </summary>
        private string FormatError(bool isValid, string invalidMessage)
        {
            Error = Error ?? string.Empty;
            Error = Error.Replace(invalidMessage, string.Empty);

            if (isValid) return null;

            Error += invalidMessage;
            return invalidMessage;
        }

        private string _error;

        [Display(AutoGenerateField = false)]
        public string Error
        {
            get { return _error; }
            private set { SetProperty(ref _error, value); }
        }

        /// <summary>
        /// Reading IsValid runs the indexer and so updates Error; Any stops at the first failing
        /// property, so properties enumerated after it are not rechecked.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsValid
        {
            get
            {
                var hasErrors = TypeDescriptor.GetProperties(this)
                    .Cast<PropertyDescriptor>()
                    .Any(prop => !string.IsNullOrWhiteSpace(this[prop.Name]));

                return !hasErrors;
            }
        }
    }
}
