/*
 * Bindable grid row for a logged email send, with display metadata and IDataErrorInfo validation.
 * Several read-only properties re-present stored values: EmailStatusDescription comes from
 * SentStatus, and EmailDateSent and EmailTimeSent both return DateSent so that date and time can
 * show as separate columns with different formats. The indexer validates only EmailToAddress.
 * Error and IsValid each scan every property through TypeDescriptor and ask the indexer by name.
 * No setter raises change notifications, so bound views see edits only when they re-read the row.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Axis.Shared.Common.Enums;
using Prism.Mvvm;
using Axis.Shared.Common.Helpers;
using System;

namespace AxisBusinessService.Model.CustomerAdminModels
{
    public class EmailSentModel : BindableBase, IDataErrorInfo
    {
        [Display(AutoGenerateField = false)]
        public int EmailSentID { get; set; }
        
        [Display(Name = "Email Status", Description = "Email Status")]
        public string EmailStatusDescription
        {
            // Computed on every read from SentStatus; changing SentStatus raises no notification
            // for this column.
            get { return SentStatus.GetEnumDescription(); }
        }

        [Display(AutoGenerateField = false)]
        public EmailStatusEnum SentStatus { get; set; }

        [Display(AutoGenerateField = false)]
        public DateTime DateSent { get; set; }

        [Display(Name = "Date Sent", Description = "Date Email Sent")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime EmailDateSent
        {
            get { return DateSent; }
        }

        [Display(Name = "Time Sent", Description = "Time Email Sent")]
        [DisplayFormat(DataFormatString = "{0:t}")]// t means "time"
        public DateTime EmailTimeSent
        {
            get { return DateSent; }
        }
        
        [Display(Name = "Email Name", Description = "Email Name")]
        public string EmailName { get; set; }

        [Display(Name = "Email Subject", Description = "Email Subject")]
        public string Subject { get; set; }

        [Display(Name = "To Address", Description = "Email To Address")]
        public string EmailToAddress { get; set; }

        [Display(Name = "From Address", Description = "Email From Address")]
        public string EmailFromAddress { get; set; }

        [Display(Name = "Reply To Address", Description = "Email Reply To Address")]
        public string EmailReplyToAddress { get; set; }

        [Display(Name = "Last Name", Description = "Customer's Last Name")]
        public string LastName { get; set; }

        [Display(Name = "First Name", Description = "Customer's First Name")]
        public string FirstName { get; set; }

        [Display(Name = "Customer ID", Description = "Customer ID from the Customer Record")]
        public int? CustomerID { get; set; }

        [Display(Name = "Alias ID", Description = "Customer's Alias ID")]
        public string AliasID { get; set; }

        [Display(Name = "Exception Reason", Description = "Email Exception Reason")]
        public string EmailExceptionReason { get; set; }

        [Display(Name = "Details", Description = "Email Details", AutoGenerateField = false)]
        public string Body { get; set; }

        [Display(AutoGenerateField = false)]
        public int? ParentEmailSentID { get; set; }

        [Display(AutoGenerateField = false)]
        public int EmailTemplateID { get; set; }

        [Display(AutoGenerateField = false)]
        public bool IsHtmlBody { get; set; }

        [Display(AutoGenerateField = false)]
        public string CustomerName
        {
            // The first name is trimmed and the joined result trimmed again, so missing parts
            // leave no stray spaces: " Ann " and "Lee" give "Ann Lee", a null first name with
            // "Lee" gives "Lee", and two nulls give an empty string.
            get { return ((FirstName ?? string.Empty).Trim() + " " + LastName).Trim(); }
        }
        
        #region IDataErrorInfo Members

        public string this[string columnName]
        {
            get
            {
                // The blank check runs first, so the format check below is never reached with a
                // null address, where Contains would throw.
                if (columnName == PropertyHelper<EmailSentModel>.GetPropertyName(x => x.EmailToAddress)
                    && string.IsNullOrWhiteSpace(EmailToAddress))
                {
                    return string.Format("{0} cannot be empty", "To Address");
                }
                else if (columnName == PropertyHelper<EmailSentModel>.GetPropertyName(x => x.EmailToAddress))
                {
                    // Each character only has to appear somewhere: "user@host" fails for lacking a
                    // dot, while "a.b@c" passes.
                    if (!EmailToAddress.Contains("@") ||
                        !EmailToAddress.Contains("."))
                    {
                        return string.Format("{0} is not a valid email address", EmailToAddress);
                    }
                }

                return null;
            }
        }

        [Display(AutoGenerateField = false)]
        public virtual string Error
        {
            get
            {
                // Only the EmailToAddress column can produce a message, so the joined result holds
                // at most one error.
                var errors = TypeDescriptor.GetProperties(this)
                   .Cast<PropertyDescriptor>()
                   .Select(prop => this[prop.Name])
                   .Where(err => !string.IsNullOrWhiteSpace(err));
                return string.Join(",", errors);
            }
        }

        [Display(AutoGenerateField = false)]
        public bool IsValid
        {
            get
            {
                // Computed on its own rather than from Error, with Any stopping at the first
                // failing column. It reaches the same verdict because both use the same indexer
                // and the same blank test.
                var validationResult = TypeDescriptor.GetProperties(this)
                   .Cast<PropertyDescriptor>()
                   .Any(prop => !string.IsNullOrWhiteSpace(this[prop.Name]));

                return !validationResult;
            }
        }

        #endregion IDataErrorInfo Members

    }
}
