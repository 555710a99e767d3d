/*
 * Represents a customer note for binding in a view. It builds on Prism's BindableBase, so edits to
 * the type, expiration and text raise change notifications. Read-only properties work out the
 * employee name, an expiration label and a color from the stored values. Identifiers and the
 * employee object are hidden from generated columns, and the derived strings appear in their
 * place.
 */
using AxisBusinessService.Model.DataModels;
using Axis.Shared.Common.Enums;
using Axis.Shared.Common.Helpers;
using Prism.Mvvm;
using System;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.CustomerNote
{
    public class CustomerNoteModel : BindableBase
    {
        [Display(AutoGenerateField = false)]
        public int CustomerNoteId { get; set; }

        [Display(AutoGenerateField = false)]
        public int CustomerId { get; set; }

        [Display(AutoGenerateField = false)]
        public EmployeeModel Employee { get; set; }

        [Display(Name = "Type")]
        public CustomerNoteTypeEnum NoteType
        {
            get { return _noteType; }
            set
            {
                // SetProperty updates the backing field and raises PropertyChanged only when the
                // value actually differs. The notification names NoteType alone, so no event is
                // raised for NoteTypeColor.
                SetProperty(ref _noteType, value);
            }
        }

        [Display(Name = "Date/Time")]
        public DateTime DateCreated { get; set; }

        [Display(Name = "Employee")]
        public string EmployeeName
        {
            get
            {
                // With no Employee the column shows an empty string. A missing first or last name
                // leaves a stray space, because interpolation turns null into empty text.
                if (Employee != null)
                {
                    return $"{Employee.FirstName} {Employee.LastName}";
                }

                return string.Empty;
            }
        }

        [Display(Name = "Expiration")]
        public string FormattedExpirationDate
        {
            get
            {
                // A null date gives "No Expiration"; otherwise DateUtilities formats the value.
                return ExpirationDate.HasValue ? DateUtilities.FormatDateMMDDYYYY(ExpirationDate) : "No Expiration";
            }
        }

        [Display(AutoGenerateField = false)]
        public DateTime? ExpirationDate
        {
            get { return _expirationDate; }
            set
            {
                // This raises the event for ExpirationDate only, even though
                // FormattedExpirationDate is read from the same field.
                SetProperty(ref _expirationDate, value);
            }
        }

        [Display(Name = "Notes")]
        public string Note
        {
            get { return _note; }
            set
            {
                SetProperty(ref _note, value);
            }
        }

        [Display(AutoGenerateField = false)]
        public string NoteTypeColor
        {
            get
            {
                // Maps General, Warning and Prohibit to Green, Gold and Red; any other value shows
                // Black.
                switch (NoteType)
                {
                    case CustomerNoteTypeEnum.General:
                        return "Green";
                    case CustomerNoteTypeEnum.Warning:
                        return "Gold";
                    case CustomerNoteTypeEnum.Prohibit:
                        return "Red";
                    default:
                        return "Black";
                }
            }
        }

        /// <summary>
        /// These are the backing fields for the three notifying properties. DateCreated and
        /// Employee are auto-properties and raise no notifications.
        /// </summary>
        private DateTime? _expirationDate;
        private string _note;
        private CustomerNoteTypeEnum _noteType;
    }
}
