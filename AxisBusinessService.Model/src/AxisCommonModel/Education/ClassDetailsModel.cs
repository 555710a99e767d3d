/*
 * Holds one class definition for editing and display, and validates it through IDataErrorInfo.
 * Each indexer call checks one property and, through FormatError, keeps Error as the running
 * concatenation of every message that is still failing. IsValid runs the indexer over every
 * property to judge the whole model. ClassDateTime and LastRegistrationDateTime announce each
 * other on change, so both date rules are re-checked whenever either one moves, and
 * MaxParticipants announces RemainingSeats for the same reason.
 */
using Axis.Shared.Common.Helpers;
using Prism.Mvvm;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace AxisCommonModel.Education
{
    public class ClassDetailsModel : BindableBase, IDataErrorInfo
    {
        /// <summary>
        /// Concatenated text of all currently failing messages, with no separator; only FormatError
        /// assigns it.
        /// </summary>
        private string _error;
        private int _maxParticipants;
        private DateTime _classDateTime;
        private DateTime _lastRegistrationDateTime;

        [Display(AutoGenerateField = false)]
        public int ClassDefinitionID { get; set; }

        [Display(AutoGenerateField = false)]
        public bool Active { get; set; }

        [Display(AutoGenerateField = false)]
        public int ClassTypeID { get; set; }

        [Display(Name = "Class Type", Description = "Class Type")]
        public string ClassTypeTitle { get; set; }

        [Display(Name = "Class Title", Description = "Title of Class")]
        public string ClassTitle { get; set; }

        [Display(AutoGenerateField = false)]
        public string ClassDescription { get; set; }

        /// <summary>
        /// Returns the full ClassDateTime; only its DisplayFormat differs from ClassTime, which
        /// shows the same value as a time.
        /// </summary>
        [Display(Name = "Class Date", Description = "Date of the Class")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime ClassDate { get => ClassDateTime; }

        [Display(Name = "Class Time", Description = "Time of the Class")]
        [DisplayFormat(DataFormatString = "{0:t}")]
        public DateTime ClassTime { get => ClassDateTime; }

        [Display(AutoGenerateField = false)]
        public int Participants { get; set; }

        [Display(Name = "Max Participants", Description = "Max Participants of Class")]
        public int MaxParticipants
        {
            get { return _maxParticipants; }
            set
            {
                // SetProperty returns true only when the value actually changed, so RemainingSeats
                // is re-announced only then.
                if (SetProperty(ref _maxParticipants, value))
                    OnPropertyChanged(() => RemainingSeats);
            }
        }

        /// <summary>
        /// Computed on each read and not clamped: 20 seats with 18 participants leaves 2, while 22
        /// participants gives -2.
        /// </summary>
        [Display(Name = "Seats Left", Description = "Seats Left in Class")]
        public int RemainingSeats { get => MaxParticipants - Participants; }

        [Display(Name = "Class Price", Description = "Price of Class")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal ClassCost { get; set; }

        [Display(Name = "Contact Name", Description = "Name of Contact/Instructor")]
        public string ContactName { get; set; }

        [Display(AutoGenerateField = false)]
        public string ContactPhone { get; set; }

        /// <summary>
        /// Formatted from the hidden raw ContactPhone on every read; validation checks the raw
        /// value.
        /// </summary>
        [Display(Name = "Phone", Description = "Phone of Class Location")]
        public string ContactPhoneDisplay { get => PhoneParser.Parse(ContactPhone); }

        [Display(Name = "Address", Description = "Address of Class Location")]
        public string ClassAddress { get; set; }

        [Display(Name = "City", Description = "City of Class Location")]
        public string ClassCity { get; set; }

        [Display(Name = "State", Description = "State of Class Location")]
        public string ClassState { get; set; }

        [Display(Name = "Zip", Description = "Zipcode of Class Location")]
        public string ClassZip { get; set; }

        [Display(Name = "Last Web Registration Date", Description = "Last Web Registration Date")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime LastRegistrationDate { get => LastRegistrationDateTime; }

        [Display(Name = "Last Web Registration Time", Description = "Last Web Registration Time")]
        [DisplayFormat(DataFormatString = "{0:t}")]
        public DateTime LastRegistrationTime { get => LastRegistrationDateTime; }

        [Display(AutoGenerateField = false)]
        public DateTime ClassDateTime
        {
            get { return _classDateTime; }
            set
            {
                // Raising LastRegistrationDateTime lets a bound view re-query its rule, which
                // compares against this value, so moving the class before the registration
                // deadline flags both fields.
                if (SetProperty(ref _classDateTime, value))
                    OnPropertyChanged(() => LastRegistrationDateTime);
            }
        }

        [Display(AutoGenerateField = false)]
        public DateTime LastRegistrationDateTime
        {
            get { return _lastRegistrationDateTime; }
            set
            {
                // Mirrors the ClassDateTime setter by re-announcing ClassDateTime so its
                // comparison rule is re-evaluated too.
                if (SetProperty(ref _lastRegistrationDateTime, value))
                    OnPropertyChanged(() => ClassDateTime);
            }
        }

        public string this[string columnName]
        {
            get
            {
                // ContactPhone and ClassZip chain two checks with ??, so the format check runs
                // only when the value is not blank, and a blank zip reports only "Zip cannot be
                // empty". The date rules pass on equality, so a class at 10:00 with registration
                // closing at 10:00 is valid. MaxParticipants must be at least 1, ClassCost may be
                // 0, and ClassTypeID fails while it is still 0.
                if (columnName == PropertyHelper<ClassDetailsModel>.GetPropertyName(model => model.ClassTitle))
                    return ValidateNotEmpty(ClassTitle, "Class Title");
                else if (columnName == PropertyHelper<ClassDetailsModel>.GetPropertyName(model => model.ClassDescription))
                    return ValidateNotEmpty(ClassDescription, "Class Description");
                else if (columnName == PropertyHelper<ClassDetailsModel>.GetPropertyName(model => model.ContactName))
                    return ValidateNotEmpty(ContactName, "Contact Name");
                else if (columnName == PropertyHelper<ClassDetailsModel>.GetPropertyName(model => model.ContactPhone))
                    return ValidateNotEmpty(ContactPhone, "Contact Phone") ?? FormatError(ValidationHelper.IsValidPhone(ContactPhone), "Invalid contact phone specified");
                else if (columnName == PropertyHelper<ClassDetailsModel>.GetPropertyName(model => model.ClassAddress))
                    return ValidateNotEmpty(ClassAddress, "Class Address");
                else if (columnName == PropertyHelper<ClassDetailsModel>.GetPropertyName(model => model.ClassCity))
                    return ValidateNotEmpty(ClassCity, "City");
                else if (columnName == PropertyHelper<ClassDetailsModel>.GetPropertyName(model => model.ClassState))
                    return ValidateNotEmpty(ClassState, "State");
                else if (columnName == PropertyHelper<ClassDetailsModel>.GetPropertyName(model => model.ClassZip))
                    return ValidateNotEmpty(ClassZip, "Zip") ?? FormatError(ValidationHelper.IsValidZip(ClassZip), "Invalid zipcode specified");
                else if (columnName == PropertyHelper<ClassDetailsModel>.GetPropertyName(model => model.MaxParticipants))
                    return FormatError(MaxParticipants > 0, "Max participants must be set to at least 1");
                else if (columnName == PropertyHelper<ClassDetailsModel>.GetPropertyName(model => model.ClassCost))
                    return FormatError(ClassCost >= 0, "Class Cost cannot be negative");
                else if (columnName == PropertyHelper<ClassDetailsModel>.GetPropertyName(model => model.ClassDateTime))
                    return FormatError(ClassDateTime >= LastRegistrationDateTime, "Class Date Has to Be Greater Than Last Reservation Date");
                else if (columnName == PropertyHelper<ClassDetailsModel>.GetPropertyName(model => model.LastRegistrationDateTime))
                    return FormatError(LastRegistrationDateTime <= ClassDateTime, "Last Reservation Date Has to Be Less Than Class Date");
                else if (columnName == PropertyHelper<ClassDetailsModel>.GetPropertyName(model => model.ClassTypeID))
                    return FormatError(ClassTypeID != default(int), "Class Type cannot be empty");
                // Reached for columns with no rule, such as Participants or RemainingSeats, and
                // leaves Error as it was.
                return null;
            }
        }

        /// <summary>
        /// Null, empty and whitespace-only values all fail; the message is built from the label,
        /// e.g. "City cannot be empty".
        /// </summary>
        private string ValidateNotEmpty(string value, string propertyLabel)
        {
            var errorString = $"{propertyLabel} cannot be empty";
            return FormatError(!string.IsNullOrWhiteSpace(value), errorString);
        }

        /// <summary>
        /// Strips this message from Error before anything else and re-appends it only when invalid,
        /// so repeated checks never duplicate it. Example: with Error holding "City cannot be
        /// empty", a valid City check leaves an empty string, and a failing State check then makes
        /// it "State cannot be empty". Returns null when valid, so the binding shows no error.
        /// </summary>
        private string FormatError(bool isValid, string invalidMessage)
        {
            Error = Error ?? string.Empty;
            Error = Error.Replace(invalidMessage, string.Empty);
            if (isValid)
                return null;

            Error += invalidMessage;
            return invalidMessage;
        }

        [Display(AutoGenerateField = false)]
        public string Error
        {
            get { return _error; }
            private set { SetProperty(ref _error, value); }
        }

        /// <summary>
        /// Asks the indexer about every property that TypeDescriptor reports and stops at the first
        /// non-blank message, so reading IsValid also refreshes Error for each column it checked
        /// before stopping.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsValid
        {
            get
            {
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this);
                foreach (PropertyDescriptor prop in properties)
                    if (!string.IsNullOrWhiteSpace(this[prop.Name]))
                        return false;

                return true;
            }
        }
    }
}
