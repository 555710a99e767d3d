/*
 * Holds one class type for editing in a list and validates its name through IDataErrorInfo. A
 * duplicate name reaches the view through IsDuplicate: setting it true re-announces ClassType, the
 * view re-queries the indexer, and the indexer reports the duplicate once and clears the flag.
 * CanDelete drives the tooltip text for the delete action.
 */
using Axis.Shared.Common.Helpers;
using Prism.Mvvm;
using System;
using System.ComponentModel.DataAnnotations;

namespace AxisCommonModel.Education
{
    public class ClassTypeModel : BindableBase, System.ComponentModel.IDataErrorInfo
    {
        private string _error;
        private bool _canDelete;
        private bool _isDuplicate;

        /// <summary>
        /// The exact text matters, because the indexer removes these messages from Error by
        /// matching that text before re-adding them.
        /// </summary>
        private const string duplicateClassTypeError = "Class Type Cannot Be a Duplicate of an Existing Class Type";
        private const string emptyClassTypeError = "Class Type cannot be empty";

        #region Properties        
        [Display(AutoGenerateField = false)]
        public int ClassTypeID { get; set; }

        [Display(AutoGenerateField = false)]
        public bool CanDelete
        {
            get { return _canDelete; }
            set
            {
                if (SetProperty(ref _canDelete, value))
                    OnPropertyChanged(() => CanDeleteTooltip);
            }
        }

        /// <summary>
        /// Recomputed from CanDelete on each read; CanDelete's setter re-announces it when the
        /// value changes.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string CanDeleteTooltip
        {
            get
            {
                if (!CanDelete)
                    return "Class Type cannot be deleted when it is used by an active class within Class Maintenance.";
                return "Delete Class Type";
            }
        }

        [Display(Name = "Class Type", Description = "Class Type")]
        [MaxLength(200)]
        public string ClassType { get; set; }

        [Display(AutoGenerateField = false)]
        public int? OriginatingStoreId { get; set; }

        /// <summary>
        /// This bool was added,instead of using uniqueness constraint on
        /// database level.
        /// As setting the error message on save command, was not showing
        /// invalid bindings of the textbox to show a red outline.
        /// Now, on save, setting this property to true shows the error,
        /// changes the binding validation result and doest not allow closing
        /// of the model until its resolved.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsDuplicate
        {
            get { return _isDuplicate; }
            set
            {
                SetProperty(ref _isDuplicate, value);
                if (_isDuplicate)
                    OnPropertyChanged(() => ClassType);
            }
        }

        /// <summary>
        /// Only the ClassType column is validated. An empty or whitespace name takes priority over
        /// a duplicate, so a blank name leaves IsDuplicate set. Both messages are stripped from
        /// Error first, so afterwards Error holds at most one of them.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                // Error starts null, and this gives Replace a string to work on.
                Error = Error ?? string.Empty;
                if (columnName == PropertyHelper<ClassTypeModel>.GetPropertyName(model => model.ClassType))
                {
                    Error = Error.Replace(emptyClassTypeError, string.Empty);
                    Error = Error.Replace(duplicateClassTypeError, string.Empty);

                    if (string.IsNullOrWhiteSpace(ClassType))
                    {
                        Error += emptyClassTypeError;
                        return emptyClassTypeError;
                    }
                    if (IsDuplicate)
                    {
                        Error += duplicateClassTypeError;
                        // The duplicate message therefore appears for this one validation pass,
                        // and the next ClassType check passes unless IsDuplicate is set again.
                        // Because the flag is now false, its setter does not re-announce
                        // ClassType, so validation does not loop.
                        IsDuplicate = false;
                        return duplicateClassTypeError;
                    }
                }
                return null;
            }
        }

        [Display(AutoGenerateField = false)]
        public string Error
        {
            get { return _error; }
            private set { SetProperty(ref _error, value); }
        }
        #endregion
    }
}
